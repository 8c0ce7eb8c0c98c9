-- Arquivo de conexões (stand-in do MDB do Jet, em SQLite). A senha de 'PelroRix Local' está na
-- codificação do stand-in IxviNiaSenhas (FlagSenhasCriptografadas = 1); a outra está aberta.
CREATE TABLE Conexoes (NomeConexao TEXT, TipoServidor TEXT, ServerName TEXT, "DataBase" TEXT, UserName TEXT,
  Password TEXT, FlagMultiCamada INTEGER, ServidorAplicacao TEXT, Porta INTEGER, FlagSenhasCriptografadas INTEGER);
CREATE TABLE Acessos (NomeUsuario TEXT, UltimaConexao TEXT);
INSERT INTO Conexoes VALUES ('Base Demonstração', 'FireBird', '127.0.0.1', '/var/lib/firebird/3.0/data/pelrorix.fdb', 'PELRORIX', 'pelrorix', 0, '', 3050, 0);
INSERT INTO Conexoes VALUES ('PelroRix Local', 'FireBird', '127.0.0.1', '/var/lib/firebird/3.0/data/pelrorix.fdb', 'PELRORIX', '004C0026002400330039003700360028', 0, '', 3050, 1);
INSERT INTO Acessos VALUES ('ANA', 'PelroRix Local');
