// Ejemplo: usa la DAL como un llamador, a traves de SqlFactoryDA, contra la base que indica INTERNOS.
using System;
using ALPHA.DORNENIA.DAL;
using ALPHA.DORNENIA.DAL.DA;
using ALPHA.DORNENIA.DAL.Entities;

// Runs one pass through the DA classes obtained from SqlFactoryDA: it inserts a currency, an
// expense concept, a cover record and one expense detail, reads them back and prints them, renames
// the currency, deletes the detail and lists the operation types. The reads, the rename and the
// delete use the same keys written by the inserts, "IMP-0001", "FLETE" and "USD", so the inserts
// have to run first.
DORNENIAMonedaDA monedas = SqlFactoryDA.getDORNENIAMonedaDA();
DORNENIAConceptosGastosDA conceptos = SqlFactoryDA.getDORNENIAConceptosGastosDA();
DORNENIACaratulaDA caratulas = SqlFactoryDA.getDORNENIACaratulaDA();
DORNENIADetalleGastosDA detalles = SqlFactoryDA.getDORNENIADetalleGastosDA();

monedas.insert(new DORNENIAMoneda { Moneda = "USD", Nombre = "Dolar" });
conceptos.create("FLETE", "Flete internacional", 1);
// The int that insert returns is the id passed to selectById below.
int id = caratulas.insert(new DORNENIACaratula { Interno = "IMP-0001", GuiaMadre = "176-12345675", CuitImpoExpo = "30-71234567-8", NombreImpoExpo = "Importadora Sur SA",
    ETA = "2026-12-20", PaisOrigen = "CN", PaisDestino = "AR", MedioTransporte = "Aereo", GuiaHija = "HAWB-001", TipoOperacion = "I", FechaCreacion = DateTime.Now });
DORNENIADetalleGastos detalle = detalles.create(0, "IMP-0001", "FLETE", "USD", 1500.50m, DateTime.Now, 0, null, 1, 0.6m);

DORNENIACaratula caratula = caratulas.selectById(id);
Console.WriteLine("Caratula " + caratula.ID + ": " + caratula.Interno + " " + caratula.GuiaMadre + " " + caratula.NombreImpoExpo + " " + caratula.PaisOrigen + "->" + caratula.PaisDestino + " " + caratula.FechaCreacion);
foreach (DORNENIADetalleGastos d in detalles.selectByInterno("IMP-0001"))
{
    Console.WriteLine("Detalle " + d.ID + ": " + d.Interno + " " + d.ItemGasto + " " + d.Valor + " " + d.Moneda + " (impuesto al cheque " + d.PorcImpuestoCheque + ")");
}
foreach (DORNENIAConceptosGastos c in conceptos.selectAll())
{
    Console.WriteLine("Concepto " + c.Item + ": " + c.Nombre + " " + c.ImpuestoCheque);
}

// The rename passes the same code "USD" with a new Nombre, and selectById("USD") reads the row
// back so the change shows.
monedas.update(new DORNENIAMoneda { Moneda = "USD", Nombre = "Dolar estadounidense" });
DORNENIAMoneda moneda = monedas.selectById("USD");
Console.WriteLine("Moneda " + moneda.Moneda + ": " + moneda.Nombre);

// The delete takes the object that create returned; the printed count is how many details
// selectByInterno still finds for IMP-0001.
detalles.delete(detalle);
Console.WriteLine("Detalles de IMP-0001 tras borrar: " + detalles.selectByInterno("IMP-0001").Count);

foreach (TipoOperacion tipo in SqlFactoryDA.getTipoOperacionDA().selectAll())
{
    Console.WriteLine("Tipo de operacion " + tipo.Tipo + ": " + tipo.Nombre);
}
