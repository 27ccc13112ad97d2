-- Stand-in of the host ERP (stubs/ERP), purchase, sales and internal documents: the document
-- types of each engine (HelpersGCP checks a type here before it creates or saves a document).
CREATE TABLE IF NOT EXISTS DocumentosCompra (Documento varchar(5) PRIMARY KEY, Descricao varchar(50));
CREATE TABLE IF NOT EXISTS DocumentosVenda (Documento varchar(5) PRIMARY KEY, Descricao varchar(50));
CREATE TABLE IF NOT EXISTS DocumentosInternos (Documento varchar(5) PRIMARY KEY, Descricao varchar(50));
