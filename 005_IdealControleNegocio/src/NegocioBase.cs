/*
 * Gives each business class one data-layer instance, made through T's parameterless constructor.
 */
namespace Ideal.Controle.Negocio
{
    public class NegocioBase<T> where T : class
    {
        T _dados;

        public NegocioBase() { _dados = System.Activator.CreateInstance<T>(); }

        public T Dados { get { return _dados; } }
    }
}
