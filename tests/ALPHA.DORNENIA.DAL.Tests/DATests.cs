/*
 * Runs each data-access class from SqlFactoryDA against the database that DatabaseFixture starts
 * and points INTERNOS at, covering insert, create, update, the select variants, the exist checks
 * and both delete forms. Every test shares one fixture instance and so one database, so each test
 * uses its own key values (CAR-, DET-, DYN-, FEC-, JPY and so on). Several tests leave rows
 * behind, so the assertions compare against selectAll or against their own keys instead of fixed
 * table counts. Rows for clientes and Pais go in through DatabaseFixture.Execute.
 */
using System;
using System.IO;
using System.Linq;
using ALPHA.DORNENIA.DAL.DA;
using ALPHA.DORNENIA.DAL.Entities;
using Alpha.Util.Crud;
using Xunit;

namespace ALPHA.DORNENIA.DAL.Tests
{
    /// <summary>
    /// Joining the "Database" collection makes xUnit build DatabaseFixture once before these tests,
    /// which sets INTERNOS. Tests in one collection do not run in parallel, so they never touch the
    /// database at the same time.
    /// </summary>
    [Collection("Database")]
    public class DATests
    {
        /// <summary>
        /// Whole seconds and no offset, so dates read back from the database can be checked with
        /// Assert.Equal.
        /// </summary>
        private static readonly DateTime Fecha = new DateTime(2026, 3, 1, 10, 30, 0);

        [Fact]
        public void FactoryJoinsTheDAsToTheInternosDataSource()
        {
            DORNENIAMonedaDA da = SqlFactoryDA.getDORNENIAMonedaDA();

            // The factory hands back the same DA instance and the same connection on every call,
            // and its connection string is whatever INTERNOS holds.
            Assert.Same(da, SqlFactoryDA.getDORNENIAMonedaDA());
            Assert.Same(SqlFactoryDA.getConnection(), SqlFactoryDA.getConnection());
            Assert.Equal(Environment.GetEnvironmentVariable("INTERNOS"), SqlFactoryDA.getConnectionString());
            Assert.NotNull(da.selectAll());
        }

        [Fact]
        public void Caratulas()
        {
            DORNENIACaratulaDA da = SqlFactoryDA.getDORNENIACaratulaDA();
            var caratula = new DORNENIACaratula { Interno = "CAR-1", GuiaMadre = "GM-1", TipoOperacion = "I", FechaCreacion = Fecha };

            // insert returns the new identity and also writes it into caratula.ID, which the next
            // assertions check.
            int id = da.insert(caratula);
            // create takes 0 for the ID and returns the stored entity carrying its generated ID.
            DORNENIACaratula created = da.create(0, "CAR-2", "GM-2", "30-1", "Expo SA", "2026-04-01", "AR", "CL", "Camion", "GH-2", "E", Fecha, 1, Fecha.AddDays(1));
            caratula.GuiaMadre = "GM-1B";

            Assert.True(id > 0);
            Assert.Equal(id, caratula.ID);
            Assert.Equal("Expo SA", created.NombreImpoExpo);
            Assert.Equal(1, da.update(caratula));
            Assert.Equal("GM-1B", da.selectById(id).GuiaMadre);
            Assert.Contains(da.selectAll(), c => c.ID == id);
            // The cast picks the ICRUD overload, and a null form gives every row, the same count
            // as selectAll.
            Assert.Equal(da.selectAll().Count, da.selectBy((ICRUD)null).Count);
            Assert.Equal(created.ID, da.selectBy(created.ID, "CAR-2", "GM-2", "30-1", "Expo SA", "2026-04-01", "AR", "CL", "Camion", "GH-2", "E", Fecha, 1, Fecha.AddDays(1)).Single().ID);
            // Only TipoOperacion differs from the stored row ("I" instead of "E"), so an empty
            // result shows that this field takes part in the filter.
            Assert.Empty(da.selectBy(created.ID, "CAR-2", "GM-2", "30-1", "Expo SA", "2026-04-01", "AR", "CL", "Camion", "GH-2", "I", Fecha, 1, Fecha.AddDays(1)));
            Assert.True(da.existById(id));
            Assert.Equal(1, da.delete(caratula));
            Assert.Equal(1, da.deleteById(created.ID));
            Assert.False(da.existById(id));
            Assert.Null(da.selectById(created.ID));
        }

        [Fact]
        public void ConceptosDeGasto()
        {
            DORNENIAConceptosGastosDA da = SqlFactoryDA.getDORNENIAConceptosGastosDA();

            // On this string-keyed table a successful insert returns 0 and not an identity. The
            // duplicate-key test expects -1 on failure.
            Assert.Equal(0, da.insert(new DORNENIAConceptosGastos { Item = "ALM", Nombre = "Almacenaje", ImpuestoCheque = 1 }));
            Assert.Equal("Despachante", da.create("HON", "Despachante", 0).Nombre);
            // update finds the row by Item alone and returns the affected row count, so a missing
            // key would give 0.
            Assert.Equal(1, da.update(new DORNENIAConceptosGastos { Item = "ALM", Nombre = "Deposito", ImpuestoCheque = 0 }));
            Assert.Equal("Deposito", da.selectById("ALM").Nombre);
            Assert.Contains(da.selectAll(), c => c.Item == "HON");
            Assert.Equal(da.selectAll().Count, da.selectBy(null).Count);
            Assert.Equal("ALM", da.selectBy("ALM", "Deposito", 0).Single().Item);
            Assert.True(da.existById("HON"));
            // Only the key is set, which is enough for delete.
            Assert.Equal(1, da.delete(new DORNENIAConceptosGastos { Item = "ALM" }));
            Assert.Equal(1, da.deleteById("HON"));
            Assert.False(da.existById("ALM"));
            Assert.Null(da.selectById("HON"));
        }

        [Fact]
        public void DetalleDeGastos()
        {
            DORNENIADetalleGastosDA da = SqlFactoryDA.getDORNENIADetalleGastosDA();
            var detalle = new DORNENIADetalleGastos { Interno = "DET-A", ItemGasto = "FLETE", Moneda = "USD", Valor = 1500.50m, AplicaImpuestoCheque = 1, PorcImpuestoCheque = 0.6m };

            int id = da.insert(detalle);
            // Passes null for the transfer date. A second row under DET-A gives selectByInterno
            // two results to return.
            DORNENIADetalleGastos second = da.create(0, "DET-A", "SEGURO", "USD", 20m, Fecha, 0, null, 0, 0m);
            DORNENIADetalleGastos other = da.create(0, "DET-B", "FLETE", "ARS", 10m, Fecha, 0, null, 0, 0m);
            detalle.Valor = 1600.25m;

            Assert.Equal(id, detalle.ID);
            // The IDs are sorted first because the order selectByInterno returns is not part of
            // the check.
            Assert.Equal(new[] { id, second.ID }, da.selectByInterno("DET-A").Select(d => d.ID).OrderBy(i => i));
            Assert.Equal("DET-A", da.selectFirstByInterno("DET-A").Interno);
            Assert.True(da.existByInterno("DET-A"));
            Assert.False(da.existByInterno("DET-C"));
            // The one-string selectBy filters on Interno here, matching only the DET-B row.
            Assert.Equal(new[] { other.ID }, da.selectBy("DET-B").Select(d => d.ID));
            Assert.Equal("DET-B", da.selectFirstBy("DET-B").Interno);
            Assert.True(da.existBy("DET-B"));
            Assert.Equal(1, da.update(detalle));
            DORNENIADetalleGastos read = da.selectById(id);
            Assert.Equal(1600.25m, read.Valor);
            // PorcImpuestoCheque was not changed, so this confirms that update wrote back the
            // other fields without altering them.
            Assert.Equal(0.6m, read.PorcImpuestoCheque);
            Assert.True(da.existById(second.ID));
            Assert.Equal(1, da.delete(detalle));
            Assert.Equal(1, da.deleteById(second.ID));
            Assert.Equal(1, da.deleteById(other.ID));
            Assert.False(da.existById(id));
            Assert.Empty(da.selectByInterno("DET-A"));
        }

        [Fact]
        public void Monedas()
        {
            DORNENIAMonedaDA da = SqlFactoryDA.getDORNENIAMonedaDA();

            Assert.Equal(0, da.insert(new DORNENIAMoneda { Moneda = "EUR", Nombre = "Euro" }));
            Assert.Equal("Real", da.create("BRL", "Real").Nombre);
            Assert.Equal(1, da.update(new DORNENIAMoneda { Moneda = "EUR", Nombre = "Euro europeo" }));
            Assert.Equal("Euro europeo", da.selectById("EUR").Nombre);
            Assert.Contains(da.selectAll(), m => m.Moneda == "BRL");
            Assert.Equal(da.selectAll().Count, da.selectBy(null).Count);
            Assert.Equal("BRL", da.selectBy("BRL", "Real").Single().Moneda);
            Assert.Empty(da.selectBy("BRL", "Euro"));
            Assert.True(da.existById("EUR"));
            Assert.Equal(1, da.delete(new DORNENIAMoneda { Moneda = "EUR" }));
            Assert.Equal(1, da.deleteById("BRL"));
            Assert.False(da.existById("EUR"));
            Assert.Null(da.selectById("BRL"));
        }

        [Fact]
        public void Clientes()
        {
            // The row goes in through Execute and is then read back through ClientesDA.
            DatabaseFixture.Execute("INSERT INTO clientes (Cuit, Nombre) VALUES (@Cuit, @Nombre)", ("@Cuit", "30-70000001-1"), ("@Nombre", "Importadora Norte"));

            Assert.Contains(SqlFactoryDA.getClientesDA().selectAll(), c => c.Cuit == "30-70000001-1" && c.Nombre == "Importadora Norte");
        }

        [Fact]
        public void Paises()
        {
            DatabaseFixture.Execute("INSERT INTO Pais (Id, Descripcion) VALUES (@Id, @Descripcion)", ("@Id", "AR"), ("@Descripcion", "Argentina"));

            Assert.Equal("Argentina", SqlFactoryDA.getPaisDA().selectById("AR").Descripcion);
            Assert.Null(SqlFactoryDA.getPaisDA().selectById("ZZ"));
        }

        [Fact]
        public void TiposDeOperacion()
        {
            TipoOperacionDA da = SqlFactoryDA.getTipoOperacionDA();

            Assert.Equal(new[] { "I", "E" }, da.selectAll().Select(t => t.Tipo));
            Assert.Equal("Importacion", da.selectFirstByCodigo("I").Nombre);
            Assert.Equal("Exportacion", da.selectFirstByCodigo("E").Nombre);
            Assert.Null(da.selectFirstByCodigo("X"));
        }

        [Fact]
        public void DuplicateKeyInsertReturnsMinusOneAndIsLogged()
        {
            DORNENIAMonedaDA da = SqlFactoryDA.getDORNENIAMonedaDA();
            da.insert(new DORNENIAMoneda { Moneda = "JPY", Nombre = "Yen" });
            // Console.Error is swapped for a StringWriter so the duplicate-key message can be
            // inspected.
            TextWriter error = Console.Error;
            var log = new StringWriter();
            Console.SetError(log);
            try
            {
                Assert.Equal(-1, da.insert(new DORNENIAMoneda { Moneda = "JPY", Nombre = "Yen" }));
            }
            finally
            {
                // Restored in finally so that a failed assertion does not leave later output
                // captured.
                Console.SetError(error);
            }

            // The captured text must hold the database's UNIQUE error, and the first row must keep
            // its values.
            Assert.Contains("UNIQUE", log.ToString());
            Assert.Equal("Yen", da.selectById("JPY").Nombre);
        }

        [Fact]
        public void LoadDynamicallyNullFilterMatchesEveryRow()
        {
            DORNENIADetalleGastosDA da = SqlFactoryDA.getDORNENIADetalleGastosDA();
            da.create(0, "DYN-A", "FLETE", "USD", 1m, Fecha, 0, null, 0, 0m);
            da.create(0, "DYN-B", "FLETE", "USD", 2m, Fecha, 0, null, 0, 0m);

            // The cast selects the string overload. A null filter must return every row in the
            // same order as selectAll, and the two rows ensure there is more than one to compare.
            Assert.Equal(da.selectAll().Select(d => d.ID), da.selectBy((string)null).Select(d => d.ID));
        }

        [Fact]
        public void NullableDatesReadBackAsWritten()
        {
            DORNENIACaratulaDA caratulas = SqlFactoryDA.getDORNENIACaratulaDA();
            DORNENIADetalleGastosDA detalles = SqlFactoryDA.getDORNENIADetalleGastosDA();

            // Only Interno is set, so both dates are written as null. The ID from insert goes
            // straight into selectById.
            DORNENIACaratula sinFecha = caratulas.selectById(caratulas.insert(new DORNENIACaratula { Interno = "FEC-1" }));
            DORNENIACaratula conFecha = caratulas.selectById(caratulas.insert(new DORNENIACaratula { Interno = "FEC-2", FechaTransferencia = Fecha }));
            DORNENIADetalleGastos detalleSinFecha = detalles.selectById(detalles.insert(new DORNENIADetalleGastos { Interno = "FEC-1" }));
            // Through create the transfer date is Fecha plus one day, and it must come back
            // unchanged.
            DORNENIADetalleGastos detalleConFecha = detalles.create(0, "FEC-2", "FLETE", "USD", 1m, Fecha, 1, Fecha.AddDays(1), 0, 0m);

            Assert.Null(sinFecha.FechaTransferencia);
            Assert.Null(sinFecha.FechaCreacion);
            Assert.Equal(Fecha, conFecha.FechaTransferencia);
            Assert.Null(detalleSinFecha.FechaTransferencia);
            Assert.Equal(Fecha.AddDays(1), detalleConFecha.FechaTransferencia);
        }
    }
}
