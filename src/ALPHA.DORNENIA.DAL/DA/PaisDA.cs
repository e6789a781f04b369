/*
 * Looks up a single Pais by its string Id with a parameterized SQL text query instead of a stored
 * procedure, filling only Id and Descripcion. It returns null when no row matches or an exception
 * is handled. Connection, command and reader are closed in a finally block.
 */
using System;
using System.Data.SqlClient;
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
public class PaisDA : DaoBase
    {
		
		public Pais selectById( string Id)
        {
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			Pais entity = null;
			try
			{
				string vSql = "Select * from Pais where id = @ID";
				cmd = this.getSqlCommandText(vSql);
				cmd.Parameters.AddWithValue("@ID",Id);
				dr = cmd.ExecuteReader();
				if (dr.Read())
				{
					entity = new Pais();
					// DBNull is not checked here; DBNull.ToString() returns an empty string, so a
					// null column becomes "".
					entity.Id = dr["Id"].ToString();
					entity.Descripcion = dr["Descripcion"].ToString();
				}
				return entity;
            }
            catch (System.Exception e) { setError(e,_message); return null; }
			finally
            {
                this.closeConnection();
				this.closeCmd(cmd);
				this.closeDataReader(dr);
				this.checkOK();
            }
		}
	}
}
