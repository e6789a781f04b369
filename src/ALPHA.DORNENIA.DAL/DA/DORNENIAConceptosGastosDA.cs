/*
 * Stores and retrieves DORNENIAConceptosGastos records keyed by the string Item through
 * sp_DORNENIAConceptosGastos stored procedures. Each method builds a command with getSqlCommandSP
 * and runs it. A finally block then calls closeConnection and closeCmd, plus closeDataReader when
 * a reader was opened, and then checkOK. Handled exceptions go to setError and become -1, null,
 * false or the partially filled list. Every method that returns rows maps them through
 * loadDORNENIAConceptosGastos.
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
using Alpha.Util.Log;
using Alpha.Util.Crud;

namespace ALPHA.DORNENIA.DAL.DA
{
public class DORNENIAConceptosGastosDA : DaoBase
    {
	/// <summary>
	/// Inserts Item, Nombre and ImpuestoCheque. No generated key is read, so the result is the
	/// procedure's return code when it is zero or negative (a return of 0 gives 0). A positive code
	/// or a handled exception gives -1.
	/// </summary>
	public int insert(DORNENIAConceptosGastos dorneniaconceptosgastos)
        {
			SqlCommand cmd = null;
			try
			{
				cmd = this.getSqlCommandSP("sp_DORNENIAConceptosGastosInsert");
				cmd.Parameters.AddWithValue("@Item", dorneniaconceptosgastos.Item);
				cmd.Parameters.AddWithValue("@Nombre", dorneniaconceptosgastos.Nombre);
				cmd.Parameters.AddWithValue("@ImpuestoCheque", dorneniaconceptosgastos.ImpuestoCheque);
				SqlParameter paramReturn = cmd.Parameters.Add("@Return",SqlDbType.Int);
				paramReturn.Direction = ParameterDirection.ReturnValue;
				cmd.ExecuteNonQuery();
				if (Convert.ToInt32(paramReturn.Value) > 0)
				{
				   Logger.Error("Error");
				   return -1;
				}
				// At this point the return code is known to be zero or negative.
				return Convert.ToInt32(paramReturn.Value);
			}
			catch(System.Exception e) { setError(e,_message); }
			finally
			{
                this.closeConnection();
				this.closeCmd(cmd);
				this.checkOK();
			}
			return -1;

		}
	/// <summary>
	/// Sends all three fields to the update procedure, with Item as the only value that can
	/// identify the record. Returns the affected row count, or -1 after a handled exception.
	/// </summary>
	public int update(DORNENIAConceptosGastos dorneniaconceptosgastos)
        {
			SqlCommand cmd = null;
			try
			{
				cmd = this.getSqlCommandSP("sp_DORNENIAConceptosGastosUpdate");
				cmd.Parameters.AddWithValue("@Item", dorneniaconceptosgastos.Item);
				cmd.Parameters.AddWithValue("@Nombre", dorneniaconceptosgastos.Nombre);
				cmd.Parameters.AddWithValue("@ImpuestoCheque", dorneniaconceptosgastos.ImpuestoCheque);
				return cmd.ExecuteNonQuery();
			}
			catch(System.Exception e){ setError(e,_message);}
			finally
			{
                this.closeConnection();
				this.closeCmd(cmd);
				this.checkOK();
			}
			return -1;
		}
	/// <summary>
	/// Returns every record from selectAll whether or not form is null.
	/// </summary>
	public List<DORNENIAConceptosGastos> selectBy(ICRUD form)
        {
			if (form == null)
            {
                return this.selectAll();
            }

            return this.selectAll();
		}
		
		public static List<DORNENIAConceptosGastos> selectBy(int id1, int id2)
        {
			return null;
		}
	/// <summary>
	/// Inserts through the same procedure as insert. On a zero or negative return code it builds
	/// the returned entity from the arguments instead of reading the record back. Returns null on a
	/// positive code or a handled exception.
	/// </summary>
	public DORNENIAConceptosGastos create(string item, string nombre, int impuestocheque)
        {
			SqlCommand cmd = null;
			try
			{
				cmd = this.getSqlCommandSP("sp_DORNENIAConceptosGastosInsert");
				cmd.Parameters.AddWithValue("@Item", item);
				cmd.Parameters.AddWithValue("@Nombre", nombre);
				cmd.Parameters.AddWithValue("@ImpuestoCheque", impuestocheque);
				SqlParameter paramReturn = cmd.Parameters.Add("@Return",SqlDbType.Int);
				paramReturn.Direction = ParameterDirection.ReturnValue;
				cmd.ExecuteNonQuery();
				if (Convert.ToInt32(paramReturn.Value) > 0)
				{
				   Logger.Error("Error");
				   return null;
				}
				DORNENIAConceptosGastos entity = new DORNENIAConceptosGastos();
				entity.Item = item;
				entity.Nombre = nombre;
				entity.ImpuestoCheque = impuestocheque;
				return entity;
			}
			catch(System.Exception e){ setError(e,_message);  return null;}
			finally
			{
                this.closeConnection();
				this.closeCmd(cmd);
				this.checkOK();
			}
		}
	/// <summary>
	/// Passes the three values to the dynamic load procedure and maps every returned row; how each
	/// value filters is decided by the procedure.
	/// </summary>
	public List<DORNENIAConceptosGastos> selectBy(string item, string nombre, int impuestocheque)
        {
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			// Created before the try so the catch can return the rows read before a failure.
			List<DORNENIAConceptosGastos> list = new List<DORNENIAConceptosGastos> ();
			try
			{
				cmd = this.getSqlCommandSP("sp_DORNENIAConceptosGastosLoadDynamically");
				cmd.Parameters.AddWithValue("@Item",item);
				cmd.Parameters.AddWithValue("@Nombre",nombre);
				cmd.Parameters.AddWithValue("@ImpuestoCheque",impuestocheque);
				dr = cmd.ExecuteReader();
				while (dr.Read())
				{
				    DORNENIAConceptosGastos entity = loadDORNENIAConceptosGastos(dr);
				    list.Add(entity);
				}
				return list;
			}
			catch(System.Exception e){ setError(e,_message); return list;}
			finally
			{
                this.closeConnection();
				this.closeCmd(cmd);
				this.closeDataReader(dr);
				this.checkOK();
            }
            
		}
	/// <summary>
	/// Returns every record from sp_DORNENIAConceptosGastosLoadAll. An empty list means either no
	/// rows or a failure before the first row was read.
	/// </summary>
	public List<DORNENIAConceptosGastos> selectAll()
        {
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			List<DORNENIAConceptosGastos> list = new List<DORNENIAConceptosGastos> ();
			try
			{
				cmd = this.getSqlCommandSP("sp_DORNENIAConceptosGastosLoadAll");
				dr = cmd.ExecuteReader();
				while (dr.Read())
				{
				    DORNENIAConceptosGastos entity = loadDORNENIAConceptosGastos(dr);
				    list.Add(entity);
				}
				return list;
			}
			catch(System.Exception e){ setError(e,_message); return list;}
			finally
			{
                this.closeConnection();
				this.closeCmd(cmd);
				this.closeDataReader(dr);
				this.checkOK();
            }
            
		}
	/// <summary>
	/// The key sent to the delete procedure is the Item string. Returns the row count
	/// ExecuteNonQuery reports, or -1 after a handled exception.
	/// </summary>
	public int deleteById(string item)
        {
			SqlCommand cmd = null;
			try
			{
				cmd = this.getSqlCommandSP("sp_DORNENIAConceptosGastosDelete");
				cmd.Parameters.AddWithValue("@Item", item);
				return cmd.ExecuteNonQuery();
			}
			catch(System.Exception e){ setError(e,_message); return -1;}
			finally
			{
		         this.closeConnection();
				this.closeCmd(cmd);
				this.checkOK();
            }
            
		}
	/// <summary>
	/// Deletes using the entity's Item. A null entity throws inside the try and yields -1.
	/// </summary>
	public int delete(DORNENIAConceptosGastos dorneniaconceptosgastos)
        {
			SqlCommand cmd = null;
			try
			{
				cmd = this.getSqlCommandSP("sp_DORNENIAConceptosGastosDelete");
				cmd.Parameters.AddWithValue("@Item", dorneniaconceptosgastos.Item);
				return cmd.ExecuteNonQuery();
			}
			catch(System.Exception e){ setError(e,_message); return -1;}
			finally
			{
		         this.closeConnection();
				this.closeCmd(cmd);
				this.checkOK();
            }
            
		}
	/// <summary>
	/// Returns the first row for the Item, or null when none is found or an exception is handled.
	/// </summary>
	public DORNENIAConceptosGastos selectById(string item)
        {
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			try
			{
				cmd = this.getSqlCommandSP("sp_DORNENIAConceptosGastosLoadByPrimaryKey");
				cmd.Parameters.AddWithValue("@Item", item);
				dr = cmd.ExecuteReader();
				if (dr.Read())
				{
					DORNENIAConceptosGastos entity = loadDORNENIAConceptosGastos(dr);
					return entity;
				}
				return null;
			}
			catch(System.Exception e){ setError(e,_message);return null;}
			finally
			{
                this.closeConnection();
				this.closeCmd(cmd);
				this.closeDataReader(dr);
				this.checkOK();
            }
            
		}
	/// <summary>
	/// Checks only whether the lookup procedure returns a row. A handled exception also gives
	/// false.
	/// </summary>
	public bool existById(string item)
        {
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			try
			{
				cmd = this.getSqlCommandSP("sp_DORNENIAConceptosGastosLoadByPrimaryKey");
				cmd.Parameters.AddWithValue("@Item", item);
				dr = cmd.ExecuteReader();
				if (dr.Read())
				{
					return true;
				}
				return false;
			}
			catch(System.Exception e){ setError(e,_message); return false;}
			finally
			{
                this.closeConnection();
				this.closeCmd(cmd);
				this.closeDataReader(dr);
				this.checkOK();
            }
		}
	/// <summary>
	/// Null text columns are skipped and keep the property's default, while a null ImpuestoCheque
	/// is set to 0 explicitly.
	/// </summary>
	public DORNENIAConceptosGastos loadDORNENIAConceptosGastos(SqlDataReader dr)
		{
			DORNENIAConceptosGastos entity = new DORNENIAConceptosGastos();
			if (!Convert.IsDBNull(dr["Item"])) { entity.Item = dr["Item"].ToString(); }
			if (!Convert.IsDBNull(dr["Nombre"])) { entity.Nombre = dr["Nombre"].ToString(); }
			if (!Convert.IsDBNull(dr["ImpuestoCheque"])) { entity.ImpuestoCheque = Convert.ToInt32(dr["ImpuestoCheque"]); }
			else{entity.ImpuestoCheque = 0; }
			return entity;
		}
	}
}
