/*
 * WinForms controls whose constructors set one dark look: Tahoma 8, grey backgrounds, white text.
 * The date picker and the check box add nullable value accessors. An unchecked date box means no
 * value, and a three-state check box maps its indeterminate state to null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ideal.Controle.Utilidades
{
    public class CaixaDataHora : DateTimePicker
    {
        public CaixaDataHora()
        {
            Font = new Font("Tahoma", 8F);
            BackColor = Color.FromArgb(50, 50, 50);
            ForeColor = Color.FromArgb(255, 255, 255);
        }

        public void ValorDefinir(DateTime? Valor)
        {
            // Checked records whether there is a value, so null only clears it and leaves Value as
            // it was.
            if (Valor != null)
            {
                Value = Valor.Value;
                Checked = true;
            }
            else
                Checked = false;
        }

        public DateTime? ValorObter(bool TruncarHoraNao = false)
        {
            // By default the time part is dropped, so a value at 14:30 comes back at 00:00 of the
            // same day; passing true keeps the time.
            DateTime? retorno = Checked ? (DateTime?)(TruncarHoraNao ? Value : Value.Date) : null;
            return retorno;
        }

        // Como no Windows: mudar o valor de uma caixa já criada a marca.
        protected override void OnValueChanged(EventArgs eventargs)
        {
            // Until the handle exists, value changes made while the form is being built do not
            // mark the box.
            if (IsHandleCreated)
                Checked = true;
            base.OnValueChanged(eventargs);
        }
    }

    public class Botao : Button
    {
        public Botao()
        {
            ForeColor = Color.FromArgb(255, 255, 255);
            FlatStyle = FlatStyle.Popup;
            // While visual styles are in use the button keeps the system background, so only the
            // text colour changes.
            UseVisualStyleBackColor = true;
        }
    }

    public class CaixaChecagem : CheckBox
    {
        public CaixaChecagem()
        {
            Font = new Font("Tahoma", 8F);
            BackColor = Color.FromArgb(30, 30, 30);
            ForeColor = Color.FromArgb(255, 255, 255);
        }

        public bool? ValorObter()
        {
            // A three-state box gives true for Checked, false for Unchecked and null for
            // Indeterminate. A two-state box returns Checked, so it never gives null.
            bool? retorno = ThreeState ? 
                CheckState == CheckState.Checked ? (bool?)true : 
                    CheckState == CheckState.Unchecked ? (bool?)false :
                    null : Checked;
            return retorno;
        }

        public void ValorDefinir(bool? Valor)
        {
            // true checks the box. false unchecks it, and so does null on a two-state box; null on
            // a three-state box sets Indeterminate.
            if (Valor == true)
                CheckState = CheckState.Checked;
            else if (Valor == false || !ThreeState)
                CheckState = CheckState.Unchecked;
            else
                CheckState = CheckState.Indeterminate;
        }
    }

    public class BotaoOpcao : RadioButton
    {
        public BotaoOpcao()
        {
            Font = new Font("Tahoma", 8F);
            BackColor = Color.FromArgb(30, 30, 30);
            ForeColor = Color.FromArgb(255, 255, 255);
        }
    }

    public class CaixaOpcoes : ComboBox
    {
        public CaixaOpcoes()
        {
            Font = new Font("Tahoma", 8F);
            BackColor = Color.FromArgb(50, 50, 50);
            ForeColor = Color.FromArgb(255, 255, 255);
        }
    }

    public class CaixaTexto : TextBox
    {
        public CaixaTexto()
        {
            Font = new Font("Tahoma", 8F);
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = Color.FromArgb(50, 50, 50);
            ForeColor = Color.FromArgb(255, 255, 255);
        }
    }

    public class Rotulo : Label
    {
        public Rotulo()
        {
            Font = new Font("Tahoma", 8F);
            ForeColor = Color.FromArgb(255, 255, 255);
        }
    }

    public class Grade : DataGridView
    {
        public Grade()
        {
            Font = new Font("Tahoma", 8F);
            BackgroundColor = Color.FromArgb(30, 30, 30);
            ForeColor = Color.FromArgb(255, 255, 255);
        }
    }

    public class Imagem : PictureBox
    {
        public Imagem()
        {
            BackColor = Color.FromArgb(30, 30, 30);
        }
    }
}

namespace Ideal.Controle.Utilidades.Controles
{
    /// <summary>
    /// This control sits in the Controles sub-namespace, unlike the other controls here.
    /// </summary>
    public class Grupo : GroupBox
    {
        public Grupo()
        {
            Font = new Font("Tahoma", 8F);
            ForeColor = Color.FromArgb(255, 255, 255);
        }
    }
}
