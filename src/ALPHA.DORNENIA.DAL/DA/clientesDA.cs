/*
 * Lists every client from sp_clientesLoadAll and maps each row to a clientes entity with only Cuit
 * and Nombre filled. On a handled exception it returns the rows read so far. Connection, command
 * and reader are closed in a finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Alpha.Persistence.Connection;
using Alpha.Persistence.Security.Services;
using Alpha.Persistence.Security.Entities;
using Alpha.Persistence.Security.Context.Entities;
using Alpha.Persistence.Context;
using Alpha.Persistence.Context.Entities.Base;
using Alpha.Util.Security;
using Alpha.Util.Context;
using Alpha.Util.Nomenclatures;
using Alpha.Persistence;
using ALPHA.DORNENIA.DAL.Entities;

namespace ALPHA.DORNENIA.DAL.DA
{
public class clientesDA : DaoBase
    {
		public List<clientes> selectAll()
        {
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			List<clientes> list = new List<clientes> ();
			try
			{
				cmd = this.getSqlCommandSP("sp_clientesLoadAll");
				dr = cmd.ExecuteReader();
				while (dr.Read())
				{
				    clientes entity = loadclientes(dr);
				    list.Add(entity);
				}
				return list;
            }
            catch (System.Exception e) { setError(e,_message); return list; }
			finally
            {
                this.closeConnection();
				this.closeCmd(cmd);
				this.closeDataReader(dr);
				this.checkOK();
            }
		}
		
		/// <summary>
		/// A DBNull column is skipped and leaves the property at its default. Any other columns in
		/// the result set are ignored.
		/// </summary>
		public clientes loadclientes(SqlDataReader dr)
		{
			clientes entity = new clientes();
            if (!Convert.IsDBNull(dr["Cuit"])) { entity.Cuit = dr["Cuit"].ToString(); }
            if (!Convert.IsDBNull(dr["Nombre"])) { entity.Nombre = dr["Nombre"].ToString(); }
            return entity;
		}
	}
}
