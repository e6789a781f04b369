-- Tablas y procedimientos almacenados que llaman las clases DA (SQL Server).
CREATE TABLE DORNENIACaratula (
    ID INTEGER IDENTITY(1,1) PRIMARY KEY,
    Interno nvarchar(50),
    GuiaMadre nvarchar(50),
    CuitImpoExpo nvarchar(20),
    NombreImpoExpo nvarchar(100),
    ETA nvarchar(50),
    PaisOrigen nvarchar(50),
    PaisDestino nvarchar(50),
    MedioTransporte nvarchar(50),
    GuiaHija nvarchar(50),
    TipoOperacion nvarchar(1),
    FechaCreacion datetime NULL,
    Transferido int,
    FechaTransferencia datetime NULL
)
GO
CREATE TABLE DORNENIADetalleGastos (
    ID INTEGER IDENTITY(1,1) PRIMARY KEY,
    Interno nvarchar(50),
    ItemGasto nvarchar(20),
    Moneda nvarchar(10),
    Valor decimal(18,2),
    FechaCreacion datetime,
    Transferido int,
    FechaTransferencia datetime NULL,
    AplicaImpuestoCheque int,
    PorcImpuestoCheque decimal(18,4)
)
GO
CREATE TABLE DORNENIAConceptosGastos (
    Item nvarchar(20) PRIMARY KEY,
    Nombre nvarchar(100),
    ImpuestoCheque int NULL
)
GO
CREATE TABLE DORNENIAMoneda (
    Moneda nvarchar(10) PRIMARY KEY,
    Nombre nvarchar(50)
)
GO
CREATE TABLE clientes (
    Cuit nvarchar(20) PRIMARY KEY,
    Nombre nvarchar(100)
)
GO
CREATE TABLE Pais (
    Id nvarchar(10) PRIMARY KEY,
    Descripcion nvarchar(100)
)
GO
CREATE PROCEDURE sp_DORNENIACaratulaInsert @ID int OUTPUT, @Interno nvarchar(50), @GuiaMadre nvarchar(50), @CuitImpoExpo nvarchar(20), @NombreImpoExpo nvarchar(100), @ETA nvarchar(50), @PaisOrigen nvarchar(50), @PaisDestino nvarchar(50), @MedioTransporte nvarchar(50), @GuiaHija nvarchar(50), @TipoOperacion nvarchar(1), @FechaCreacion datetime, @Transferido int, @FechaTransferencia datetime AS
INSERT INTO DORNENIACaratula (Interno, GuiaMadre, CuitImpoExpo, NombreImpoExpo, ETA, PaisOrigen, PaisDestino, MedioTransporte, GuiaHija, TipoOperacion, FechaCreacion, Transferido, FechaTransferencia)
VALUES (@Interno, @GuiaMadre, @CuitImpoExpo, @NombreImpoExpo, @ETA, @PaisOrigen, @PaisDestino, @MedioTransporte, @GuiaHija, @TipoOperacion, @FechaCreacion, @Transferido, @FechaTransferencia);
SET @ID = SCOPE_IDENTITY();
GO
CREATE PROCEDURE sp_DORNENIACaratulaUpdate @ID int, @Interno nvarchar(50), @GuiaMadre nvarchar(50), @CuitImpoExpo nvarchar(20), @NombreImpoExpo nvarchar(100), @ETA nvarchar(50), @PaisOrigen nvarchar(50), @PaisDestino nvarchar(50), @MedioTransporte nvarchar(50), @GuiaHija nvarchar(50), @TipoOperacion nvarchar(1), @FechaCreacion datetime, @Transferido int, @FechaTransferencia datetime AS
UPDATE DORNENIACaratula SET Interno = @Interno, GuiaMadre = @GuiaMadre, CuitImpoExpo = @CuitImpoExpo, NombreImpoExpo = @NombreImpoExpo, ETA = @ETA, PaisOrigen = @PaisOrigen, PaisDestino = @PaisDestino, MedioTransporte = @MedioTransporte,
    GuiaHija = @GuiaHija, TipoOperacion = @TipoOperacion, FechaCreacion = @FechaCreacion, Transferido = @Transferido, FechaTransferencia = @FechaTransferencia
WHERE ID = @ID;
GO
CREATE PROCEDURE sp_DORNENIACaratulaDelete @ID int AS
DELETE FROM DORNENIACaratula WHERE ID = @ID;
GO
CREATE PROCEDURE sp_DORNENIACaratulaLoadAll AS
SELECT * FROM DORNENIACaratula;
GO
CREATE PROCEDURE sp_DORNENIACaratulaLoadByPrimaryKey @ID int AS
SELECT * FROM DORNENIACaratula WHERE ID = @ID;
GO
CREATE PROCEDURE sp_DORNENIACaratulaLoadDynamically @ID int = NULL, @Interno nvarchar(50) = NULL, @GuiaMadre nvarchar(50) = NULL, @CuitImpoExpo nvarchar(20) = NULL, @NombreImpoExpo nvarchar(100) = NULL, @ETA nvarchar(50) = NULL, @PaisOrigen nvarchar(50) = NULL,
    @PaisDestino nvarchar(50) = NULL, @MedioTransporte nvarchar(50) = NULL, @GuiaHija nvarchar(50) = NULL, @TipoOperacion nvarchar(1) = NULL, @FechaCreacion datetime = NULL, @Transferido int = NULL, @FechaTransferencia datetime = NULL AS
SELECT * FROM DORNENIACaratula
WHERE (@ID IS NULL OR ID = @ID) AND (@Interno IS NULL OR Interno = @Interno) AND (@GuiaMadre IS NULL OR GuiaMadre = @GuiaMadre) AND (@CuitImpoExpo IS NULL OR CuitImpoExpo = @CuitImpoExpo)
    AND (@NombreImpoExpo IS NULL OR NombreImpoExpo = @NombreImpoExpo) AND (@ETA IS NULL OR ETA = @ETA) AND (@PaisOrigen IS NULL OR PaisOrigen = @PaisOrigen) AND (@PaisDestino IS NULL OR PaisDestino = @PaisDestino)
    AND (@MedioTransporte IS NULL OR MedioTransporte = @MedioTransporte) AND (@GuiaHija IS NULL OR GuiaHija = @GuiaHija) AND (@TipoOperacion IS NULL OR TipoOperacion = @TipoOperacion)
    AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion) AND (@Transferido IS NULL OR Transferido = @Transferido) AND (@FechaTransferencia IS NULL OR FechaTransferencia = @FechaTransferencia);
GO
CREATE PROCEDURE sp_DORNENIAConceptosGastosInsert @Item nvarchar(20), @Nombre nvarchar(100), @ImpuestoCheque int AS
INSERT INTO DORNENIAConceptosGastos (Item, Nombre, ImpuestoCheque) VALUES (@Item, @Nombre, @ImpuestoCheque);
GO
CREATE PROCEDURE sp_DORNENIAConceptosGastosUpdate @Item nvarchar(20), @Nombre nvarchar(100), @ImpuestoCheque int AS
UPDATE DORNENIAConceptosGastos SET Nombre = @Nombre, ImpuestoCheque = @ImpuestoCheque WHERE Item = @Item;
GO
CREATE PROCEDURE sp_DORNENIAConceptosGastosDelete @Item nvarchar(20) AS
DELETE FROM DORNENIAConceptosGastos WHERE Item = @Item;
GO
CREATE PROCEDURE sp_DORNENIAConceptosGastosLoadAll AS
SELECT * FROM DORNENIAConceptosGastos;
GO
CREATE PROCEDURE sp_DORNENIAConceptosGastosLoadByPrimaryKey @Item nvarchar(20) AS
SELECT * FROM DORNENIAConceptosGastos WHERE Item = @Item;
GO
CREATE PROCEDURE sp_DORNENIAConceptosGastosLoadDynamically @Item nvarchar(20) = NULL, @Nombre nvarchar(100) = NULL, @ImpuestoCheque int = NULL AS
SELECT * FROM DORNENIAConceptosGastos
WHERE (@Item IS NULL OR Item = @Item) AND (@Nombre IS NULL OR Nombre = @Nombre) AND (@ImpuestoCheque IS NULL OR ImpuestoCheque = @ImpuestoCheque);
GO
CREATE PROCEDURE sp_DORNENIADetalleGastosInsert @ID int OUTPUT, @Interno nvarchar(50), @ItemGasto nvarchar(20), @Moneda nvarchar(10), @Valor decimal(18,2), @FechaCreacion datetime, @Transferido int, @FechaTransferencia datetime,
    @AplicaImpuestoCheque int, @PorcImpuestoCheque decimal(18,4) AS
INSERT INTO DORNENIADetalleGastos (Interno, ItemGasto, Moneda, Valor, FechaCreacion, Transferido, FechaTransferencia, AplicaImpuestoCheque, PorcImpuestoCheque)
VALUES (@Interno, @ItemGasto, @Moneda, @Valor, @FechaCreacion, @Transferido, @FechaTransferencia, @AplicaImpuestoCheque, @PorcImpuestoCheque);
SET @ID = SCOPE_IDENTITY();
GO
CREATE PROCEDURE sp_DORNENIADetalleGastosUpdate @ID int, @Interno nvarchar(50), @ItemGasto nvarchar(20), @Moneda nvarchar(10), @Valor decimal(18,2), @FechaCreacion datetime, @Transferido int, @FechaTransferencia datetime,
    @AplicaImpuestoCheque int, @PorcImpuestoCheque decimal(18,4) AS
UPDATE DORNENIADetalleGastos SET Interno = @Interno, ItemGasto = @ItemGasto, Moneda = @Moneda, Valor = @Valor, FechaCreacion = @FechaCreacion, Transferido = @Transferido, FechaTransferencia = @FechaTransferencia,
    AplicaImpuestoCheque = @AplicaImpuestoCheque, PorcImpuestoCheque = @PorcImpuestoCheque
WHERE ID = @ID;
GO
CREATE PROCEDURE sp_DORNENIADetalleGastosDelete @ID int AS
DELETE FROM DORNENIADetalleGastos WHERE ID = @ID;
GO
CREATE PROCEDURE sp_DORNENIADetalleGastosLoadAll AS
SELECT * FROM DORNENIADetalleGastos;
GO
CREATE PROCEDURE sp_DORNENIADetalleGastosLoadByPrimaryKey @ID int AS
SELECT * FROM DORNENIADetalleGastos WHERE ID = @ID;
GO
CREATE PROCEDURE sp_DORNENIADetalleGastosLoadDynamically @ID int = NULL, @Interno nvarchar(50) = NULL, @ItemGasto nvarchar(20) = NULL, @Moneda nvarchar(10) = NULL, @Valor decimal(18,2) = NULL, @FechaCreacion datetime = NULL, @Transferido int = NULL,
    @FechaTransferencia datetime = NULL, @AplicaImpuestoCheque int = NULL, @PorcImpuestoCheque decimal(18,4) = NULL AS
SELECT * FROM DORNENIADetalleGastos
WHERE (@ID IS NULL OR ID = @ID) AND (@Interno IS NULL OR Interno = @Interno) AND (@ItemGasto IS NULL OR ItemGasto = @ItemGasto) AND (@Moneda IS NULL OR Moneda = @Moneda) AND (@Valor IS NULL OR Valor = @Valor)
    AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion) AND (@Transferido IS NULL OR Transferido = @Transferido) AND (@FechaTransferencia IS NULL OR FechaTransferencia = @FechaTransferencia)
    AND (@AplicaImpuestoCheque IS NULL OR AplicaImpuestoCheque = @AplicaImpuestoCheque) AND (@PorcImpuestoCheque IS NULL OR PorcImpuestoCheque = @PorcImpuestoCheque);
GO
CREATE PROCEDURE sp_DORNENIAMonedaInsert @Moneda nvarchar(10), @Nombre nvarchar(50) AS
INSERT INTO DORNENIAMoneda (Moneda, Nombre) VALUES (@Moneda, @Nombre);
GO
CREATE PROCEDURE sp_DORNENIAMonedaUpdate @Moneda nvarchar(10), @Nombre nvarchar(50) AS
UPDATE DORNENIAMoneda SET Nombre = @Nombre WHERE Moneda = @Moneda;
GO
CREATE PROCEDURE sp_DORNENIAMonedaDelete @Moneda nvarchar(10) AS
DELETE FROM DORNENIAMoneda WHERE Moneda = @Moneda;
GO
CREATE PROCEDURE sp_DORNENIAMonedaLoadAll AS
SELECT * FROM DORNENIAMoneda;
GO
CREATE PROCEDURE sp_DORNENIAMonedaLoadByPrimaryKey @Moneda nvarchar(10) AS
SELECT * FROM DORNENIAMoneda WHERE Moneda = @Moneda;
GO
CREATE PROCEDURE sp_DORNENIAMonedaLoadDynamically @Moneda nvarchar(10) = NULL, @Nombre nvarchar(50) = NULL AS
SELECT * FROM DORNENIAMoneda WHERE (@Moneda IS NULL OR Moneda = @Moneda) AND (@Nombre IS NULL OR Nombre = @Nombre);
GO
CREATE PROCEDURE sp_clientesLoadAll AS
SELECT * FROM clientes;
GO
