/* Esquema, em SQL do Firebird, das tabelas e colunas do ERP que os repositórios do PelroRix leem e gravam */

CREATE TABLE Empresas (
  Codigo INTEGER NOT NULL PRIMARY KEY,
  Nome VARCHAR(60)
);

CREATE TABLE Cidades (
  Codigo INTEGER NOT NULL PRIMARY KEY,
  Nome VARCHAR(60),
  CodEstado CHAR(2)
);

CREATE TABLE Entidades (
  Codigo VARCHAR(10) NOT NULL PRIMARY KEY,
  RazaoSocial VARCHAR(100),
  Endereco VARCHAR(100),
  Bairro VARCHAR(60),
  Cep VARCHAR(9),
  NumCNPJ VARCHAR(18),
  TipoPessoa CHAR(1),
  NumInscricao VARCHAR(20),
  Telefone1 VARCHAR(20),
  Email VARCHAR(100),
  CodCidade INTEGER REFERENCES Cidades(Codigo)
);

CREATE TABLE Operacoes (
  Codigo INTEGER NOT NULL PRIMARY KEY,
  Descricao VARCHAR(60),
  TipoMovimento SMALLINT
);

CREATE TABLE NotasFiscais (
  Empresa INTEGER NOT NULL,
  TipoControle SMALLINT NOT NULL,
  CodControle INTEGER NOT NULL,
  NumDocumento INTEGER,
  Serie VARCHAR(3),
  DataMovimento DATE,
  CodEntidade VARCHAR(10) REFERENCES Entidades(Codigo),
  CodOperacao INTEGER REFERENCES Operacoes(Codigo),
  CodPedido INTEGER DEFAULT 0,
  ValorTotalNota NUMERIC(15,2),
  CodAnexo INTEGER,
  ChaveAcessoNFe VARCHAR(44) DEFAULT '',
  FlagCancelada SMALLINT DEFAULT 0,
  PRIMARY KEY (Empresa, TipoControle, CodControle)
);

CREATE TABLE CartaCorrecaoEletronica (
  Empresa INTEGER NOT NULL,
  TipoControle SMALLINT NOT NULL,
  CodControle INTEGER NOT NULL,
  SequenciaEvento SMALLINT NOT NULL,
  NomeArquivoXmlCCe VARCHAR(255),
  ArquivoXmlCCe BLOB SUB_TYPE TEXT,
  CorrecaoEfetuada VARCHAR(1000),
  StatusTransacao SMALLINT,
  TransacaoEmpresas VARCHAR(255),
  DataEvento TIMESTAMP,
  PRIMARY KEY (Empresa, TipoControle, CodControle, SequenciaEvento)
);

CREATE TABLE ParamControleSerie (
  Empresa INTEGER NOT NULL,
  Serie VARCHAR(3) NOT NULL,
  FlagPrincipal SMALLINT DEFAULT 0,
  PRIMARY KEY (Empresa, Serie)
);

CREATE TABLE Sequencias (
  Tabela VARCHAR(31) NOT NULL,
  Empresa SMALLINT NOT NULL,
  Sequencia INTEGER,
  StatusTransacao SMALLINT,
  TransacaoEmpresas VARCHAR(255),
  PRIMARY KEY (Tabela, Empresa)
);

CREATE TABLE TiposAnexo (
  Codigo SMALLINT NOT NULL PRIMARY KEY,
  Descricao VARCHAR(60)
);

CREATE TABLE Anexos (
  Empresa INTEGER NOT NULL,
  Codigo INTEGER NOT NULL,
  Sequencia SMALLINT NOT NULL,
  CodTipoAnexo SMALLINT,
  Caminho VARCHAR(255),
  Arquivo BLOB SUB_TYPE BINARY,
  StatusTransacao SMALLINT,
  TransacaoEmpresas VARCHAR(255),
  PRIMARY KEY (Empresa, Codigo, Sequencia)
);

CREATE TABLE Usuarios (
  Codigo INTEGER NOT NULL PRIMARY KEY,
  Apelido VARCHAR(20) NOT NULL,
  Senha VARCHAR(40),
  Empresa INTEGER
);

CREATE TABLE Filtros (
  Programa VARCHAR(30) NOT NULL,
  Empresa INTEGER NOT NULL,
  CodUsuario INTEGER NOT NULL,
  Filtros BLOB SUB_TYPE BINARY,
  PRIMARY KEY (Programa, Empresa, CodUsuario)
);

COMMIT;
