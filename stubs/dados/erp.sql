/* Dados de demonstração no lugar dos dados de um ERP. As senhas dos usuários estão na codificação
   do stand-in IxviNiaSenhas (ANA: ana123, BRUNO: bruno456). As chaves de acesso têm dígito certo. */

INSERT INTO Empresas VALUES (1, 'PelroRix Demonstração Ltda');

INSERT INTO Cidades VALUES (1, 'São Paulo', 'SP');
INSERT INTO Cidades VALUES (2, 'Curitiba', 'PR');
INSERT INTO Cidades VALUES (3, 'Buenos Aires', 'EX');

INSERT INTO Entidades VALUES ('M000001', 'PelroRix Demonstração Ltda', 'Rua das Notas, 100', 'Centro', '01001-000', '11222333000181', 'J', '110042490114', '1130000000', 'fiscal@pelrorix.example', 1);
INSERT INTO Entidades VALUES ('C000001', 'Comércio Alfa Ltda', 'Av. Paulista, 1000', 'Bela Vista', '01310-100', '45997418000153', 'J', '111111111111', '1131111111', 'compras@alfa.example', 1);
INSERT INTO Entidades VALUES ('C000002', 'Beta Indústria S.A.', 'Rua XV de Novembro, 50', 'Centro', '80020-310', '60746948000112', 'J', '9012345678', '4132222222', 'nfe@beta.example', 2);
INSERT INTO Entidades VALUES ('C000003', 'Gama Importadora', 'Calle Florida, 1', 'Centro', '', '', 'J', '', '', 'contato@gama.example', 3);

INSERT INTO Operacoes VALUES (1, 'Venda de mercadoria', 1);
INSERT INTO Operacoes VALUES (2, 'Compra de mercadoria', 2);

INSERT INTO NotasFiscais VALUES (1, 1, 1001, 101, '1', CURRENT_DATE - 5, 'C000001', 1, 0, 1500.00, NULL, '35261211222333000181550010000001011100001011', 0);
INSERT INTO NotasFiscais VALUES (1, 1, 1002, 102, '1', CURRENT_DATE - 4, 'C000002', 1, 0, 2350.90, NULL, '35261211222333000181550010000001021100001027', 0);
INSERT INTO NotasFiscais VALUES (1, 2, 1003, 103, '2', CURRENT_DATE - 3, 'C000003', 2, 0, 780.00, NULL, '35261211222333000181550020000001031100001039', 0);
INSERT INTO NotasFiscais VALUES (1, 1, 1004, 104, '1', CURRENT_DATE - 2, 'C000001', 1, 0, 99.90, NULL, '35261211222333000181550010000001041100001048', 1);
INSERT INTO NotasFiscais VALUES (1, 1, 1005, 105, '1', CURRENT_DATE - 1, 'C000002', 1, 0, 410.00, NULL, '', 0);
INSERT INTO NotasFiscais VALUES (1, 1, 1006, 106, '1', CURRENT_DATE - 1, 'C000002', 2, 0, 55.00, NULL, '35261211222333000181550010000001061100001069', 0);

INSERT INTO ParamControleSerie VALUES (1, '1', 1);
INSERT INTO ParamControleSerie VALUES (1, '2', 0);

INSERT INTO TiposAnexo VALUES (1, 'Nota Fiscal');
INSERT INTO TiposAnexo VALUES (2, 'Carta de Correção');

INSERT INTO Usuarios VALUES (1, 'ANA', '60666E272F17', 1);
INSERT INTO Usuarios VALUES (2, 'BRUNO', '607B657971111905', 1);

COMMIT;
