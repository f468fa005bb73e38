-- O banco do iControle (MariaDB): tabelas, procedimentos chamados pela camada de dados
-- (parâmetros na ordem do texto das chamadas) e o necessário para o primeiro início.

create table Usuario (
    idUsuario int auto_increment primary key,
    nmUsuario varchar(100) not null unique,
    deEMail varchar(500) null,
    deSenha varchar(64) null,
    imgUsuario longblob null,
    imgUsuarioPequena longblob null,
    btInativo boolean not null default 0,
    btAdministrador boolean not null default 0,
    btLeitura boolean not null default 0,
    btEMailNotificacao boolean not null default 0,
    btVersaoObrigatoria boolean not null default 0,
    idParceiro int null,
    idUsuarioPai int null,
    nmCargo varchar(100) null,
    nuTelefone varchar(50) null,
    hrPontoIni datetime null,
    hrPontoFin datetime null,
    dhConexaoAtualizacao datetime null,
    deVersao varchar(50) null
);

create table Configuracao (
    deMensagemGeral longtext null
);

create table Parceiro (
    idParceiro int auto_increment primary key,
    nmParceiro varchar(200) not null,
    nuCNPJCPF varchar(20) null,
    deEMail varchar(500) not null default '',
    deObservacao longtext null,
    btAtivo boolean not null default 1,
    btEMailNotificacao boolean not null default 0,
    nuTelefone varchar(50) null,
    deSoftware varchar(200) null,
    deGarvetraConexaoRemota varchar(500) null,
    deConexaoRemotaTipo varchar(50) null,
    deConexaoRemotaUsuario varchar(100) null,
    deConexaoRemotaSenha varchar(100) null,
    deConexaoRemotaChave varchar(100) null,
    deConexaoRemotaObservacao longtext null,
    dtLicencaLiberacao datetime null,
    dtLicencaExpiracao datetime null,
    dtAbertoPrimeiro datetime null,
    dtPagamentoUltimo datetime null,
    nuVersao varchar(50) null
);

create table Projeto (
    idProjeto int auto_increment primary key,
    nmProjeto varchar(200) not null,
    deProjeto longtext not null,
    btAtivo boolean not null default 1
);

create table AtividadeSituacao (
    cdSituacao varchar(3) primary key,
    deSituacao varchar(100) not null
);

create table Atividade (
    idAtividade int auto_increment primary key,
    idUsuarioAbertura int not null,
    idUsuarioExecucao int not null,
    idProjeto int not null,
    idParceiro int not null,
    cdSituacao varchar(3) null,
    nmAtividade varchar(500) not null,
    deAtividade longtext null,
    deResolucao longtext null,
    dhAtividade datetime not null,
    nuPrioridade decimal(10,2) null,
    qtPrevisaoTempo decimal(10,2) null,
    dtPrevisao datetime null,
    dtLimite datetime null,
    dtInicio datetime null,
    dhBaixa datetime null,
    idAtividadePai int null,
    nuVersao varchar(50) null,
    deVersao varchar(500) null
);

create table AtividadeAnexo (
    idAnexo int auto_increment primary key,
    idAtividade int not null,
    nmAnexo varchar(260) not null,
    deAnexo longblob not null,
    unique (idAtividade, nmAnexo)
);

create table Mensagem (
    idMensagem int auto_increment primary key,
    idUsuarioAbertura int not null,
    idUsuarioDestino int not null,
    deMensagem longtext not null,
    dhMensagem datetime not null default current_timestamp,
    idRequisicaoResposta int null
);

create table Requisicao (
    idRequisicao int auto_increment primary key,
    idUsuario int not null,
    idUsuarioResposta int null,
    cdTipo varchar(20) null,
    deRequisicao longtext null,
    deResposta longtext null,
    idMensagem int null,
    idAtividade int null,
    idAssistencia int null
);

create table Assistencia (
    idAssistencia int auto_increment primary key,
    idUsuario int null,
    idUsuarioResposta int null,
    imgTela longtext null,
    idRequisicao int null,
    deComando longtext null,
    dhAssistencia datetime not null default current_timestamp
);

create table Ponto (
    idPonto int auto_increment primary key,
    idUsuario int not null,
    dhRegistro datetime not null,
    idUsuarioOperacao int null,
    btAbono boolean null,
    deAbono varchar(500) null,
    btObservacao boolean null,
    deObservacao varchar(500) null
);

create table Ambiente (
    idAmbiente int auto_increment primary key,
    idUsuarioCriacao int not null,
    nmAmbiente varchar(200) not null,
    imgAmbiente longblob null
);

create table AmbienteItem (
    idItem int auto_increment primary key,
    idAmbiente int not null,
    idUsuario int null,
    imgObjeto longblob null,
    nuXPosicao int not null,
    nuYPosicao int not null
);

delimiter //

-- A boolean result column (TINYINT(1)), which the program reads as bool.
create function fnBooleano(pValor int) returns boolean deterministic
    return pValor <> 0 //

-- Seconds as signed "hh:mm".
create function fnHoras(pSegundos int) returns varchar(10) deterministic
    return concat(if(pSegundos < 0, '-', ''), lpad(floor(abs(pSegundos) / 3600), 2, '0'), ':', lpad(floor(abs(pSegundos) % 3600 / 60), 2, '0')) //

-- Online: connected in the last two minutes; executing: an activity of theirs is in execution.
create view vwUsuarioSituacao as
select  u.idUsuario,
        u.dhConexaoAtualizacao >= now() - interval 2 minute as btOnline,
        (select a.nmAtividade from Atividade a where a.idUsuarioExecucao = u.idUsuario and a.cdSituacao = 'EXE' order by a.idAtividade limit 1) as nmAtividadeExecucao
from    Usuario u //

create procedure AmbienteItemSalvar(pidItem int, pidAmbiente int, pidUsuario int, pimgObjeto longtext, pnuXPosicao int, pnuYPosicao int)
begin
    if pidItem is null then
        insert into AmbienteItem (idAmbiente, idUsuario, imgObjeto, nuXPosicao, nuYPosicao)
        values (pidAmbiente, pidUsuario, from_base64(pimgObjeto), pnuXPosicao, pnuYPosicao);
    else
        update AmbienteItem set idAmbiente = pidAmbiente, idUsuario = pidUsuario, imgObjeto = from_base64(pimgObjeto),
               nuXPosicao = pnuXPosicao, nuYPosicao = pnuYPosicao
        where idItem = pidItem;
    end if;
end //

create procedure AmbienteItensListar(pidAmbiente int)
    select idItem, idUsuario, imgObjeto, nuXPosicao, nuYPosicao from AmbienteItem where idAmbiente = pidAmbiente //

create procedure AmbienteItemExcluir(pidItem int)
    delete from AmbienteItem where idItem = pidItem //

create procedure AmbienteSalvar(pidUsuarioCriacao int, pnmAmbiente varchar(200), pimgAmbiente longtext)
begin
    insert into Ambiente (idUsuarioCriacao, nmAmbiente, imgAmbiente) values (pidUsuarioCriacao, pnmAmbiente, from_base64(pimgAmbiente));
    select idAmbiente from Ambiente where idAmbiente = last_insert_id();
end //

create procedure AmbientesListar(pidUsuarioCriacao int)
    select idAmbiente, nmAmbiente, idUsuarioCriacao, imgAmbiente from Ambiente
    where idUsuarioCriacao = pidUsuarioCriacao order by idAmbiente desc //

create procedure AtividadeAnexosListar(pidAtividade int)
    select idAnexo, idAtividade, nmAnexo, deAnexo from AtividadeAnexo where idAtividade = pidAtividade order by nmAnexo //

create procedure AtividadeAnexoSalvar(pidAtividade int, pnmAnexo varchar(260), pdeAnexo longtext)
    insert into AtividadeAnexo (idAtividade, nmAnexo, deAnexo) values (pidAtividade, pnmAnexo, from_base64(pdeAnexo))
    on duplicate key update deAnexo = from_base64(pdeAnexo) //

create procedure AtividadeAnexoExcluir(pidAtividade int, pnmAnexo varchar(260))
    delete from AtividadeAnexo where idAtividade = pidAtividade and (pnmAnexo is null or nmAnexo = pnmAnexo) //

create procedure AtividadesListar(pUsuarioId int, pUsuarioIdDe int, pUsuarioIdPara int, pBaixadasOcultar int, pProjetoId int,
    pAtividadeIdIgnorar int, pbusca varchar(500), pbuscaI int, pParceiroId int, pDataInicial datetime, pDataFinal datetime,
    pDataPorBaixa int, pidAtividade int, pImpressaoAcao varchar(20))
begin
    create or replace temporary table tmpAtividade as
    select  a.idAtividade, a.nuPrioridade, a.idUsuarioAbertura, ua.nmUsuario as nmUsuarioAbertura,
            a.idUsuarioExecucao, ue.nmUsuario as nmUsuarioExecucao, a.cdSituacao, s.deSituacao, a.nmAtividade,
            (select count(*) from AtividadeAnexo x where x.idAtividade = a.idAtividade) as qtAnexos,
            a.deAtividade, a.idParceiro, p.nmParceiro, a.idProjeto, pr.nmProjeto, a.dhAtividade, a.dhBaixa, a.dtLimite,
            a.deResolucao, a.idAtividadePai, a.dtInicio, a.qtPrevisaoTempo, a.dtPrevisao, a.nuVersao, a.deVersao
    from    Atividade a
            left join Usuario ua on ua.idUsuario = a.idUsuarioAbertura
            left join Usuario ue on ue.idUsuario = a.idUsuarioExecucao
            left join AtividadeSituacao s on s.cdSituacao = a.cdSituacao
            left join Parceiro p on p.idParceiro = a.idParceiro
            left join Projeto pr on pr.idProjeto = a.idProjeto
    where   (pidAtividade is null or a.idAtividade = pidAtividade)
      and   (pUsuarioIdDe is null or a.idUsuarioAbertura = pUsuarioIdDe)
      and   (pUsuarioIdPara is null or a.idUsuarioExecucao = pUsuarioIdPara)
      and   (coalesce(pBaixadasOcultar, 0) = 0 or coalesce(a.cdSituacao, '') not in ('BAI', 'CAN'))
      and   (pProjetoId is null or a.idProjeto = pProjetoId)
      and   (pParceiroId is null or a.idParceiro = pParceiroId)
      and   (pAtividadeIdIgnorar is null or a.idAtividade <> pAtividadeIdIgnorar)
      and   (coalesce(pbuscaI, 0) = 0 or a.idAtividade = pbuscaI)
      and   (pbusca is null or a.nmAtividade like concat('%', pbusca, '%') or a.deAtividade like concat('%', pbusca, '%'))
      and   (pDataInicial is null or case pDataPorBaixa when 1 then a.dhBaixa when 2 then a.dtInicio else a.dhAtividade end >= pDataInicial)
      and   (pDataFinal is null or case pDataPorBaixa when 1 then a.dhBaixa when 2 then a.dtInicio else a.dhAtividade end <= pDataFinal);

    select * from tmpAtividade order by coalesce(nuPrioridade, 999), idAtividade;

    if pImpressaoAcao = 'listagem' or pImpressaoAcao = 'listagem2' then
        select concat('titulo=', if(pImpressaoAcao = 'listagem', 'Atividades', 'Atividades para envio')) as x
        union all select 'campo=idAtividade;Nº;12'
        union all select 'campo=nuPrioridade;Prior.;10;d;0'
        union all select 'campo=nmParceiro;Parceiro;40'
        union all select 'campo=nmAtividade;Título;90'
        union all select 'campo=deSituacao;Situação;25'
        union all select concat('campo=', if(pImpressaoAcao = 'listagem', 'nmUsuarioExecucao;Executor;30', 'dtPrevisao;Previsão;20;;dd/MM/yyyy'))
        union all select 'campo=dhAtividade;Abertura;25;;dd/MM/yyyy HH:mm';
    elseif pImpressaoAcao = 'atendimento' then
        select 'titulo=Atendimento' as x
        union all select 'disposicao=retrato'
        union all select 'campo=idAtividade;Nº;12'
        union all select 'campo=nmParceiro;Parceiro;30'
        union all select 'campo=nmAtividade;Título;40'
        union all select 'campo=deAtividade;Descrição;70'
        union all select 'campo=deResolucao;Resolução;40';
    elseif pImpressaoAcao = 'levantamento' then
        select 'titulo=Levantamento' as x
        union all select 'campo=nmProjeto;Projeto;50'
        union all select 'campo=idAtividade;Nº;12'
        union all select 'campo=nmAtividade;Título;100'
        union all select 'campo=nmUsuarioExecucao;Executor;30'
        union all select 'campo=qtPrevisaoTempo;Previsão (h);20;d;N2'
        union all select 'totalizacao==Fields!nmProjeto.Value;1;4;="Total do projeto":=Sum(Fields!qtPrevisaoTempo.Value)';
    end if;
    drop temporary table tmpAtividade;
end //

create procedure AtividadeSituacoesListar()
    select cdSituacao, deSituacao from AtividadeSituacao order by deSituacao //

create procedure AtividadeSalvar(pidAtividade int, pidUsuarioAbertura int, pidUsuarioExecucao int, pidProjeto int, pcdSituacao varchar(3),
    pnmAtividade varchar(500), pdeAtividade longtext, pdeResolucao longtext, pdhAtividade datetime, pnuPrioridade decimal(10,2),
    pqtPrevisaoTempo decimal(10,2), pdtPrevisao datetime, pdtLimite datetime, pidAtividadePai int, pdtInicio datetime, pidParceiro int,
    pnuVersao varchar(50), pdeVersao varchar(500))
begin
    declare vAlteracao int default 1;
    declare vId int default pidAtividade;
    if vId is null then
        insert into Atividade (idUsuarioAbertura, idUsuarioExecucao, idProjeto, idParceiro, cdSituacao, nmAtividade, deAtividade, deResolucao,
               dhAtividade, nuPrioridade, qtPrevisaoTempo, dtPrevisao, dtLimite, idAtividadePai, dtInicio, nuVersao, deVersao, dhBaixa)
        values (pidUsuarioAbertura, pidUsuarioExecucao, pidProjeto, pidParceiro, pcdSituacao, pnmAtividade, pdeAtividade, pdeResolucao,
               pdhAtividade, pnuPrioridade, pqtPrevisaoTempo, pdtPrevisao, pdtLimite, pidAtividadePai, pdtInicio, pnuVersao, pdeVersao,
               if(pcdSituacao = 'BAI', now(), null));
        set vId = last_insert_id();
    else
        select (coalesce(cdSituacao, '') <> coalesce(pcdSituacao, '') or coalesce(deAtividade, '') <> coalesce(pdeAtividade, '')
                or coalesce(deResolucao, '') <> coalesce(pdeResolucao, '')) into vAlteracao
        from Atividade where idAtividade = vId;
        update Atividade set idUsuarioAbertura = pidUsuarioAbertura, idUsuarioExecucao = pidUsuarioExecucao, idProjeto = pidProjeto,
               idParceiro = pidParceiro, dhBaixa = if(pcdSituacao = 'BAI', if(cdSituacao = 'BAI', dhBaixa, now()), null),
               cdSituacao = pcdSituacao, nmAtividade = pnmAtividade, deAtividade = pdeAtividade, deResolucao = pdeResolucao,
               dhAtividade = pdhAtividade, nuPrioridade = pnuPrioridade, qtPrevisaoTempo = pqtPrevisaoTempo, dtPrevisao = pdtPrevisao,
               dtLimite = pdtLimite, idAtividadePai = pidAtividadePai, dtInicio = pdtInicio, nuVersao = pnuVersao, deVersao = pdeVersao
        where idAtividade = vId;
    end if;
    select  idAtividade, idUsuarioAbertura, cdSituacao, idParceiro, nmAtividade, deAtividade, deResolucao,
            fnBooleano(vAlteracao) as btAlteracao, fnBooleano(1) as btEMailExterno, fnBooleano(0) as btEMailExternoCorpo
    from    Atividade where idAtividade = vId;
end //

create procedure MensagensListar2(pidUsuarioDe int, pidUsuarioPara int, pQuantidade int, pChave varchar(100), pHash varchar(100))
begin
    declare vSlot int default floor(time_to_sec(curtime()) / 3);
    declare vHash varchar(100);
    declare vOnline int;
    declare vQuantidade int default coalesce(pQuantidade, 2147483647);
    if pChave in (to_base64(unhex(sha1(concat('iControle,', pidUsuarioDe, ',', pidUsuarioPara, ',', vSlot)))),
                  to_base64(unhex(sha1(concat('iControle,', pidUsuarioDe, ',', pidUsuarioPara, ',', (vSlot + 28799) % 28800)))),
                  to_base64(unhex(sha1(concat('iControle,', pidUsuarioDe, ',', pidUsuarioPara, ',', (vSlot + 1) % 28800))))) then
        select coalesce(btOnline, 0) into vOnline from vwUsuarioSituacao where idUsuario = pidUsuarioDe;
        select md5(concat(coalesce(max(idMensagem), 0), ':', count(*), ':', vOnline, ':', coalesce(pQuantidade, 0))) into vHash
        from Mensagem
        where (idUsuarioAbertura = pidUsuarioDe and idUsuarioDestino = pidUsuarioPara)
           or (idUsuarioAbertura = pidUsuarioPara and idUsuarioDestino = pidUsuarioDe);
        select  m.idMensagem, fnBooleano(vOnline) as btOnline, m.deMensagem, m.dhMensagem, m.idRequisicaoResposta,
                m.idUsuarioAbertura, m.idUsuarioDestino, u.nmUsuario, vHash as Hash
        from    (select * from Mensagem
                 where ((idUsuarioAbertura = pidUsuarioDe and idUsuarioDestino = pidUsuarioPara)
                    or (idUsuarioAbertura = pidUsuarioPara and idUsuarioDestino = pidUsuarioDe))
                   and coalesce(pHash, '') <> vHash
                 order by idMensagem desc limit vQuantidade) m
                join Usuario u on u.idUsuario = m.idUsuarioAbertura
        order by m.idMensagem;
    end if;
end //

create procedure AssistenciasListar(pidUsuario int, pidUsuarioResposta int, pQuantidade int, pidAssistencia int, pdeComando longtext, pdtAssistencia datetime)
begin
    declare vQuantidade int default coalesce(pQuantidade, 2147483647);
    select  idAssistencia, idUsuario, idUsuarioResposta, imgTela, idRequisicao, deComando, dhAssistencia
    from    Assistencia
    where   (pidUsuario is null or idUsuario = pidUsuario)
      and   (pidUsuarioResposta is null or idUsuarioResposta = pidUsuarioResposta)
      and   (pidAssistencia is null or idAssistencia = pidAssistencia)
      and   (pdeComando is null or deComando = pdeComando)
      and   (pdtAssistencia is null or date(dhAssistencia) = date(pdtAssistencia))
    order by idAssistencia desc
    limit   vQuantidade;
end //

create procedure MensagemSalvar(pidUsuarioAbertura int, pdeMensagem longtext, pidUsuarioPara int)
begin
    insert into Mensagem (idUsuarioAbertura, idUsuarioDestino, deMensagem) values (pidUsuarioAbertura, pidUsuarioPara, pdeMensagem);
    select idMensagem from Mensagem where idMensagem = last_insert_id();
end //

create procedure AssistenciaSalvar(pidUsuario int, pidUsuarioResposta int, pimgTela longtext, pidRequisicao int, pdeComando longtext)
begin
    insert into Assistencia (idUsuario, idUsuarioResposta, imgTela, idRequisicao, deComando)
    values (pidUsuario, pidUsuarioResposta, pimgTela, pidRequisicao, pdeComando);
    select idAssistencia from Assistencia where idAssistencia = last_insert_id();
end //

create procedure ParceirosListar(pInativosOcultar boolean, pidParceiro int, pLiberacaoNecessaria boolean, pExpiracaoProxima boolean)
    select  *
    from    (select p.*,
                    fnBooleano(p.dtPagamentoUltimo > coalesce(p.dtLicencaLiberacao, '1900-01-01')) as btLicencaLiberacaoNecessaria,
                    fnBooleano(p.dtPagamentoUltimo < curdate() - interval 30 day) as btFinanceiroDebito,
                    fnBooleano(p.dtLicencaExpiracao < curdate() + interval 10 day) as btExpiracaoProxima
             from   Parceiro p) p
    where   (not pInativosOcultar or btAtivo)
      and   (pidParceiro is null or idParceiro = pidParceiro)
      and   (pLiberacaoNecessaria is null or coalesce(btLicencaLiberacaoNecessaria, 0) = pLiberacaoNecessaria)
      and   (pExpiracaoProxima is null or coalesce(btExpiracaoProxima, 0) = pExpiracaoProxima)
    order by nmParceiro //

create procedure ParceiroSalvar(pidParceiro int, pnmParceiro varchar(200), pnuCNPJCPF varchar(20), pdeEMail varchar(500), pdeObservacao longtext,
    pbtAtivo boolean, pbtEMailNotificacao boolean, pnuTelefone varchar(50), pdeSoftware varchar(200), pdeGarvetraConexaoRemota varchar(500),
    pdeConexaoRemotaTipo varchar(50), pdeConexaoRemotaUsuario varchar(100), pdeConexaoRemotaSenha varchar(100), pdeConexaoRemotaChave varchar(100),
    pdeConexaoRemotaObservacao longtext, pdtLicencaLiberacao datetime, pdtLicencaExpiracao datetime, pdtAbertoPrimeiro datetime,
    pdtPagamentoUltimo datetime, pnuVersao varchar(50))
begin
    if pidParceiro is null then
        insert into Parceiro (nmParceiro) values (pnmParceiro);
        set pidParceiro = last_insert_id();
    end if;
    update  Parceiro
    set     nmParceiro = pnmParceiro, nuCNPJCPF = pnuCNPJCPF, deEMail = coalesce(pdeEMail, ''), deObservacao = pdeObservacao, btAtivo = pbtAtivo,
            btEMailNotificacao = pbtEMailNotificacao, nuTelefone = pnuTelefone, deSoftware = pdeSoftware,
            deGarvetraConexaoRemota = pdeGarvetraConexaoRemota, deConexaoRemotaTipo = pdeConexaoRemotaTipo,
            deConexaoRemotaUsuario = pdeConexaoRemotaUsuario, deConexaoRemotaSenha = pdeConexaoRemotaSenha,
            deConexaoRemotaChave = pdeConexaoRemotaChave, deConexaoRemotaObservacao = pdeConexaoRemotaObservacao,
            dtLicencaLiberacao = pdtLicencaLiberacao, dtLicencaExpiracao = pdtLicencaExpiracao, dtAbertoPrimeiro = pdtAbertoPrimeiro,
            dtPagamentoUltimo = pdtPagamentoUltimo, nuVersao = pnuVersao
    where   idParceiro = pidParceiro;
end //

create procedure ParceiroExcluir(pidParceiro int)
    delete from Parceiro where idParceiro = pidParceiro //

create procedure PontoSalvar(pidPonto int, pidUsuario int, pdhRegistro datetime, pidUsuarioOperacao int, pbtAbono boolean, pdeAbono varchar(500),
    pbtObservacao boolean, pdeObservacao varchar(500))
begin
    if pidPonto is null then
        insert into Ponto (idUsuario, dhRegistro, idUsuarioOperacao, btAbono, deAbono, btObservacao, deObservacao)
        values (pidUsuario, coalesce(pdhRegistro, now()), pidUsuarioOperacao, pbtAbono, pdeAbono, pbtObservacao, pdeObservacao);
        set pidPonto = last_insert_id();
    else
        update Ponto set idUsuario = pidUsuario, dhRegistro = coalesce(pdhRegistro, now()), idUsuarioOperacao = pidUsuarioOperacao,
               btAbono = pbtAbono, deAbono = pdeAbono, btObservacao = pbtObservacao, deObservacao = pdeObservacao
        where idPonto = pidPonto;
    end if;
    select idPonto from Ponto where idPonto = pidPonto;
end //

create procedure PontoExcluir(pidUsuario int, pdhRegistro datetime)
    delete from Ponto where idUsuario = pidUsuario and dhRegistro = pdhRegistro //

-- One row a day of the period: up to three entry/exit pairs, the time worked, its difference from the
-- user's expected journey (hrPontoIni to hrPontoFin, on weekdays; none on a day with an abono) and the
-- running balance. Abono and note entries are not punches.
create procedure PontosListar(pidUsuario int, pdtInicial datetime, pdtFinal datetime, pbtImpressao boolean)
begin
    declare vJornada int;
    select coalesce(time_to_sec(hrPontoFin) - time_to_sec(hrPontoIni), 0) into vJornada from Usuario where idUsuario = pidUsuario;

    create or replace temporary table tmpPonto as
    with recursive dias(dtPonto) as (
        select date(pdtInicial) union all select dtPonto + interval 1 day from dias where dtPonto < date(pdtFinal)
    ), batidas as (
        select date(dhRegistro) as dtPonto, dhRegistro, row_number() over (partition by date(dhRegistro) order by dhRegistro) as nuBatida
        from Ponto where idUsuario = pidUsuario and coalesce(btAbono, 0) = 0 and coalesce(btObservacao, 0) = 0
    ), notas as (
        select date(dhRegistro) as dtPonto, max(coalesce(btAbono, 0)) as btAbono,
               group_concat(deAbono separator '; ') as deAjuste, group_concat(deObservacao separator '; ') as deObservacao
        from Ponto where idUsuario = pidUsuario and (btAbono or btObservacao) group by date(dhRegistro)
    )
    select  d.dtPonto,
            max(case b.nuBatida when 1 then b.dhRegistro end) as dhEntrada1, max(case b.nuBatida when 2 then b.dhRegistro end) as dhSaida1,
            max(case b.nuBatida when 3 then b.dhRegistro end) as dhEntrada2, max(case b.nuBatida when 4 then b.dhRegistro end) as dhSaida2,
            max(case b.nuBatida when 5 then b.dhRegistro end) as dhEntrada3, max(case b.nuBatida when 6 then b.dhRegistro end) as dhSaida3,
            coalesce(sum(if(b.nuBatida % 2 = 0, unix_timestamp(b.dhRegistro), -unix_timestamp(b.dhRegistro))
                         * (b.nuBatida <= 2 * floor(n.qtBatidas / 2))), 0) as qtSegundos,
            coalesce(max(o.btAbono), 0) as btAbono, max(o.deAjuste) as deAjuste, max(o.deObservacao) as deObservacao
    from    dias d
            left join batidas b on b.dtPonto = d.dtPonto
            left join (select dtPonto, count(*) as qtBatidas from batidas group by dtPonto) n on n.dtPonto = d.dtPonto
            left join notas o on o.dtPonto = d.dtPonto
    group by d.dtPonto;

    create or replace temporary table tmpPontoDia as
    select  t.*, if(t.btAbono or weekday(t.dtPonto) > 4, 0, t.qtSegundos - vJornada) as qtDiferenca from tmpPonto t;

    select  pidUsuario as idUsuario, u.nmUsuario as nmParceiro, t.dtPonto,
            elt(dayofweek(t.dtPonto), 'Domingo', 'Segunda', 'Terça', 'Quarta', 'Quinta', 'Sexta', 'Sábado') as deDia,
            t.dhEntrada1, t.dhSaida1, t.dhEntrada2, t.dhSaida2, t.dhEntrada3, t.dhSaida3,
            fnHoras(t.qtSegundos) as dhTempo, fnHoras(t.qtDiferenca) as deDiferenca,
            fnHoras(sum(t.qtDiferenca) over (order by t.dtPonto)) as deSaldo,
            t.deAjuste, fnBooleano(t.btAbono) as btAbono, t.deObservacao
    from    tmpPontoDia t join Usuario u on u.idUsuario = pidUsuario
    order by t.dtPonto;

    if pbtImpressao then
        select concat('titulo=Ponto: ', nmUsuario) as x from Usuario where idUsuario = pidUsuario
        union all select concat('subtitulo=', date_format(pdtInicial, '%d/%m/%Y'), ' a ', date_format(pdtFinal, '%d/%m/%Y'))
        union all select 'campo=dtPonto;Data;20;;dd/MM/yyyy'
        union all select 'campo=deDia;Dia;18'
        union all select 'campo=dhEntrada1;Entrada 1;18;c;HH:mm:ss'
        union all select 'campo=dhSaida1;Saída 1;18;c;HH:mm:ss'
        union all select 'campo=dhEntrada2;Entrada 2;18;c;HH:mm:ss'
        union all select 'campo=dhSaida2;Saída 2;18;c;HH:mm:ss'
        union all select 'campo=dhEntrada3;Entrada 3;18;c;HH:mm:ss'
        union all select 'campo=dhSaida3;Saída 3;18;c;HH:mm:ss'
        union all select 'campo=dhTempo;Tempo;15;d'
        union all select 'campo=deDiferenca;Diferença;15;d'
        union all select 'campo=deSaldo;Saldo;15;d'
        union all select 'campo=deAjuste;Ajuste;30'
        union all select 'campo=deObservacao;Observação;40';
    end if;
    drop temporary table tmpPonto;
    drop temporary table tmpPontoDia;
end //

create procedure ProjetosListar(pInativosOcultar boolean)
    select idProjeto, nmProjeto, deProjeto, btAtivo from Projeto where not pInativosOcultar or btAtivo order by nmProjeto //

create procedure ProjetoSalvar(pidProjeto int, pnmProjeto varchar(200), pdeProjeto longtext, pbtAtivo boolean)
begin
    if pidProjeto is null then
        insert into Projeto (nmProjeto, deProjeto, btAtivo) values (pnmProjeto, coalesce(pdeProjeto, ''), pbtAtivo);
    else
        update Projeto set nmProjeto = pnmProjeto, deProjeto = coalesce(pdeProjeto, ''), btAtivo = pbtAtivo where idProjeto = pidProjeto;
    end if;
end //

create procedure ProjetoExcluir(pidProjeto int)
    delete from Projeto where idProjeto = pidProjeto //

create procedure RequisicoesListar(pidUsuarioOuidUsuarioResposta int, pcdTipo varchar(20))
    select  idRequisicao, idUsuario, idUsuarioResposta, cdTipo, deRequisicao, deResposta, idMensagem, idAtividade, idAssistencia
    from    Requisicao
    where   (idUsuario = pidUsuarioOuidUsuarioResposta or idUsuarioResposta = pidUsuarioOuidUsuarioResposta)
      and   (pcdTipo is null or cdTipo = pcdTipo)
    order by idRequisicao //

-- The user (U<id>, its own root), the users under it (and, with Usuarios2Exibe, the ones under those),
-- the projects of each user's activities (U<id>P<id>) and those activities (A<id>).
create procedure UsuarioHierarquiasListar(pidUsuario int, pUsuariosExibe boolean, pProjetosExibe boolean, pAtividadesExibe boolean,
    pUsuarios2Exibe boolean, pidUsuarioSolicitante int)
begin
    create or replace temporary table tmpHierarquia as
    select idUsuario, pidUsuario as pai, nmUsuario, lpad(idUsuario, 10, '0') as ordem from Usuario where idUsuario = pidUsuario
    union all
    select f.idUsuario, f.idUsuarioPai, f.nmUsuario, concat(lpad(pidUsuario, 10, '0'), lpad(f.idUsuario, 10, '0'))
    from Usuario f where pUsuariosExibe and f.idUsuarioPai = pidUsuario and f.idUsuario <> pidUsuario
    union all
    select n.idUsuario, n.idUsuarioPai, n.nmUsuario, concat(lpad(pidUsuario, 10, '0'), lpad(f.idUsuario, 10, '0'), lpad(n.idUsuario, 10, '0'))
    from Usuario f join Usuario n on n.idUsuarioPai = f.idUsuario
    where pUsuariosExibe and pUsuarios2Exibe and f.idUsuarioPai = pidUsuario and f.idUsuario <> pidUsuario and n.idUsuario <> f.idUsuario;

    select concat('U', idUsuario) as codigo, pai, concat('U', pai) as codigoPai, nmUsuario as descricao, 'usuario' as imagem, ordem
    from tmpHierarquia
    union all
    select distinct concat('U', h.idUsuario, 'P', a.idProjeto), null, concat('U', h.idUsuario), p.nmProjeto, 'projeto',
           concat(h.ordem, 'P', lpad(a.idProjeto, 10, '0'))
    from tmpHierarquia h join Atividade a on a.idUsuarioExecucao = h.idUsuario join Projeto p on p.idProjeto = a.idProjeto
    where pProjetosExibe
    union all
    select concat('A', a.idAtividade), null, if(pProjetosExibe, concat('U', h.idUsuario, 'P', a.idProjeto), concat('U', h.idUsuario)),
           a.nmAtividade, 'atividade', concat(h.ordem, 'P', lpad(a.idProjeto, 10, '0'), 'A', lpad(a.idAtividade, 10, '0'))
    from tmpHierarquia h join Atividade a on a.idUsuarioExecucao = h.idUsuario
    where pAtividadesExibe and coalesce(a.cdSituacao, '') not in ('BAI', 'CAN');
    drop temporary table tmpHierarquia;
end //

-- The user's contacts are the other active users. Listing them also marks the user as connected.
create procedure UsuarioLigacoesListar(pidUsuario int, pUsuarioPrincipalIncluir boolean, pImagensIgnorar boolean, pMomentoDescOrdenar boolean, pHash varchar(100))
begin
    declare vHash varchar(100);
    update Usuario set dhConexaoAtualizacao = now() where idUsuario = pidUsuario;
    create or replace temporary table tmpLigacao as
    select  u.idUsuario, u.nmUsuario, if(pImagensIgnorar, null, u.imgUsuarioPequena) as imgUsuarioPequena,
            coalesce(s.btOnline, 0) as btOnline, s.nmAtividadeExecucao is not null as btExecutando,
            case when s.nmAtividadeExecucao is not null then concat('Executando: ', s.nmAtividadeExecucao)
                 when s.btOnline then 'Online' else 'Offline' end as deSituacao,
            u.dhConexaoAtualizacao
    from    Usuario u join vwUsuarioSituacao s on s.idUsuario = u.idUsuario
    where   not u.btInativo and (pUsuarioPrincipalIncluir or u.idUsuario <> pidUsuario);
    select md5(group_concat(idUsuario, btOnline, deSituacao, coalesce(md5(imgUsuarioPequena), '') order by idUsuario)) into vHash from tmpLigacao;
    select  idUsuario, nmUsuario, imgUsuarioPequena, fnBooleano(btOnline) as btOnline, fnBooleano(btExecutando) as btExecutando, deSituacao, vHash as Hash
    from    tmpLigacao
    where   coalesce(pHash, '') <> vHash
    order by if(pMomentoDescOrdenar, dhConexaoAtualizacao, null) desc, nmUsuario;
    drop temporary table tmpLigacao;
end //

-- At login (name and version given) the connection and the program's version are recorded.
create procedure UsuariosListar(pidUsuario int, pidUsuarioIgnorar int, pidUsuarioPai int, pnmUsuario varchar(100), pdeSenha varchar(64),
    pInativosIgnorar boolean, pImagensIgnorar boolean, pdeVersao varchar(50), pacao varchar(50))
begin
    if pnmUsuario is not null and pdeVersao is not null then
        update Usuario set dhConexaoAtualizacao = now(), deVersao = pdeVersao where nmUsuario = pnmUsuario;
    end if;
    select  u.idUsuario, u.nmUsuario, u.deEMail, u.deSenha, if(pImagensIgnorar, null, u.imgUsuario) as imgUsuario,
            if(pImagensIgnorar, null, u.imgUsuarioPequena) as imgUsuarioPequena,
            fnBooleano(coalesce(s.btOnline, 0)) as btOnline, fnBooleano(s.nmAtividadeExecucao is not null) as btExecutando,
            case when s.nmAtividadeExecucao is not null then concat('Executando: ', s.nmAtividadeExecucao)
                 when s.btOnline then 'Online' else 'Offline' end as deSituacao,
            u.btInativo, u.btAdministrador, u.btLeitura, u.btEMailNotificacao, u.idParceiro, u.idUsuarioPai, u.btVersaoObrigatoria,
            u.nuTelefone, u.hrPontoIni, u.hrPontoFin, u.nmCargo
    from    Usuario u join vwUsuarioSituacao s on s.idUsuario = u.idUsuario
    where   (pidUsuario is null or u.idUsuario = pidUsuario)
      and   (pidUsuarioIgnorar is null or u.idUsuario <> pidUsuarioIgnorar)
      and   (pidUsuarioPai is null or u.idUsuario = pidUsuarioPai or u.idUsuarioPai = pidUsuarioPai)
      and   (pnmUsuario is null or u.nmUsuario = pnmUsuario)
      and   (not pInativosIgnorar or not u.btInativo)
    order by u.nmUsuario;
end //

create procedure UsuarioInfoSalvar(pidUsuario int, pimgUsuario longtext, pimgUsuarioPequena longtext)
    update Usuario set imgUsuario = from_base64(pimgUsuario), imgUsuarioPequena = from_base64(pimgUsuarioPequena) where idUsuario = pidUsuario //

create procedure UsuarioExcluir(pidUsuario int)
    delete from Usuario where idUsuario = pidUsuario //

-- A blank password keeps the stored one.
create procedure UsuarioSalvar(pidUsuario int, pnmUsuario varchar(100), pdeEmail varchar(500), pdeSenha varchar(64), pbtInativo boolean,
    pbtAdministrador boolean, pbtLeitura boolean, pbtEMailNotificacao boolean, pbtVersaoObrigatoria boolean, pidParceiro int, pidUsuarioPai int,
    pnmCargo varchar(100), pnuTelefone varchar(50), phrPontoIni datetime, phrPontoFin datetime)
begin
    if pidUsuario is null then
        insert into Usuario (nmUsuario) values (pnmUsuario);
        set pidUsuario = last_insert_id();
    end if;
    update  Usuario
    set     nmUsuario = pnmUsuario, deEMail = pdeEmail, deSenha = if(coalesce(pdeSenha, '') = '', deSenha, pdeSenha),
            btInativo = pbtInativo, btAdministrador = pbtAdministrador, btLeitura = pbtLeitura, btEMailNotificacao = pbtEMailNotificacao,
            btVersaoObrigatoria = pbtVersaoObrigatoria, idParceiro = pidParceiro, idUsuarioPai = pidUsuarioPai, nmCargo = pnmCargo, nuTelefone = pnuTelefone,
            hrPontoIni = phrPontoIni, hrPontoFin = phrPontoFin
    where   idUsuario = pidUsuario;
end //

-- The day's agenda: the open activities that start, are forecast or are due on that date.
create procedure AgendaListar(pdtAgenda datetime)
    select  a.idAtividade, a.nmAtividade, u.nmUsuario as nmUsuarioExecucao, p.nmParceiro, a.dtInicio, a.dtPrevisao, a.dtLimite
    from    Atividade a
            left join Usuario u on u.idUsuario = a.idUsuarioExecucao
            left join Parceiro p on p.idParceiro = a.idParceiro
    where   date(pdtAgenda) in (date(a.dtInicio), date(a.dtPrevisao), date(a.dtLimite))
      and   coalesce(a.cdSituacao, '') not in ('BAI', 'CAN')
    order by a.idAtividade //

delimiter ;

insert into AtividadeSituacao (cdSituacao, deSituacao) values
    ('EXE', 'Em execução'), ('BAI', 'Baixada'), ('CAN', 'Cancelada'), ('TST', 'Em testes'), ('HOM', 'Homologada');

-- The administrator of a first start: user admin, password admin.
insert into Usuario (nmUsuario, deSenha, btAdministrador)
values ('admin', upper(sha1(concat('iControle2021-*', 'admin', '=', 'admin'))), 1);
