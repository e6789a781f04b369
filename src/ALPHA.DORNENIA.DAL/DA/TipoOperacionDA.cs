/*
 * Serves the two fixed operation types from memory, with no database access. selectAll builds a
 * new list of both, and selectFirstByCodigo turns a code into a new instance.
 */
using System.Collections.Generic;
using ALPHA.DORNENIA.DAL.Entities;
using Alpha.Persistence.Connection;

namespace ALPHA.DORNENIA.DAL.DA
{
    public class TipoOperacionDA
    {

        public List<TipoOperacion> selectAll()
        {
            var list = new List<TipoOperacion>();
            list.Add(new TipoOperacion("I", "Importacion"));
            list.Add(new TipoOperacion("E", "Exportacion"));
            return list;
        }

        /// <summary>
        /// The comparison is exact and case-sensitive, so "i", an unknown code or null all give
        /// null.
        /// </summary>
        public TipoOperacion selectFirstByCodigo(string id)
        {
            if (id == "I") {
                return new TipoOperacion("I", "Importacion");
            }
            if (id == "E") {
                return new TipoOperacion("E", "Exportacion");
            }

            return null;
            
        }


    }
}
