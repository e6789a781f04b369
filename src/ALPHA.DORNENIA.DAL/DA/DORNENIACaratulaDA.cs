/*
 * Reads and writes DORNENIACaratula records through stored procedures and maps each returned row
 * to a DORNENIACaratula entity. Every method gets a command from the DaoBase helper
 * getSqlCommandSP, binds its parameters and runs it. A finally block then calls closeConnection
 * and closeCmd, plus closeDataReader where a reader was opened, and then checkOK. Exceptions are
 * passed to setError and turned into a sentinel result: -1, null, false or whatever list was built
 * so far. Every method that returns rows maps them through loadDORNENIACaratula, so its column
 * names must match each of those procedures' result sets.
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
public class DORNENIACaratulaDA : DaoBase
    {
	public int insert(DORNENIACaratula dorneniacaratula)
        {
			SqlCommand cmd = null;
			try
			{
				cmd = this.getSqlCommandSP("sp_DORNENIACaratulaInsert");
				// @ID is output-only: the procedure fills it with the key of the inserted row, and
				// its value is only readable after ExecuteNonQuery has run.
				SqlParameter paramID = cmd.Parameters.Add("@ID", SqlDbType.Int);
				paramID.Direction = ParameterDirection.Output;
				cmd.Parameters.AddWithValue("@Interno", dorneniacaratula.Interno);
				cmd.Parameters.AddWithValue("@GuiaMadre", dorneniacaratula.GuiaMadre);
				cmd.Parameters.AddWithValue("@CuitImpoExpo", dorneniacaratula.CuitImpoExpo);
				cmd.Parameters.AddWithValue("@NombreImpoExpo", dorneniacaratula.NombreImpoExpo);
				cmd.Parameters.AddWithValue("@ETA", dorneniacaratula.ETA);
				cmd.Parameters.AddWithValue("@PaisOrigen", dorneniacaratula.PaisOrigen);
				cmd.Parameters.AddWithValue("@PaisDestino", dorneniacaratula.PaisDestino);
				cmd.Parameters.AddWithValue("@MedioTransporte", dorneniacaratula.MedioTransporte);
				cmd.Parameters.AddWithValue("@GuiaHija", dorneniacaratula.GuiaHija);
				cmd.Parameters.AddWithValue("@TipoOperacion", dorneniacaratula.TipoOperacion);
				// A null date is replaced by DBNull.Value because SqlClient does not send a
				// parameter whose Value is null as SQL NULL.
				if (dorneniacaratula.FechaCreacion == null)
				{
					cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
				}
				else
				{
					cmd.Parameters.AddWithValue("@FechaCreacion", dorneniacaratula.FechaCreacion);
				}
				cmd.Parameters.AddWithValue("@Transferido", dorneniacaratula.Transferido);
				if (dorneniacaratula.FechaTransferencia == null)
				{
					cmd.Parameters.AddWithValue("@FechaTransferencia", DBNull.Value);
				}
				else
				{
					cmd.Parameters.AddWithValue("@FechaTransferencia", dorneniacaratula.FechaTransferencia);
				}
				// The ReturnValue parameter captures the procedure's RETURN code; it is populated
				// only once the command has executed.
				SqlParameter paramReturn = cmd.Parameters.Add("@Return",SqlDbType.Int);
				paramReturn.Direction = ParameterDirection.ReturnValue;
				cmd.ExecuteNonQuery();
				// Any positive return code counts as failure. For example, a return of 1 logs
				// "Error", yields -1 and leaves the entity's ID untouched, while 0 or a negative
				// code counts as success.
				if (Convert.ToInt32(paramReturn.Value) > 0)
				{
				   Logger.Error("Error");
				   return -1;
				}
				dorneniacaratula.ID = Convert.ToInt32(paramID.Value);
				return dorneniacaratula.ID;
			}
			catch(System.Exception e) { setError(e,_message); }
			finally
			{
                this.closeConnection();
				this.closeCmd(cmd);
				this.checkOK();
			}
			// Reached only when the catch block has handled an exception.
			return -1;

		}
	/// <summary>
	/// Updates the record whose key is the entity's ID with all other fields and returns the
	/// affected row count reported by ExecuteNonQuery, or -1 after a handled exception. Unlike
	/// insert, it does not read a return code.
	/// </summary>
	public int update(DORNENIACaratula dorneniacaratula)
        {
			SqlCommand cmd = null;
			try
			{
				cmd = this.getSqlCommandSP("sp_DORNENIACaratulaUpdate");
				cmd.Parameters.AddWithValue("@ID", dorneniacaratula.ID);
				cmd.Parameters.AddWithValue("@Interno", dorneniacaratula.Interno);
				cmd.Parameters.AddWithValue("@GuiaMadre", dorneniacaratula.GuiaMadre);
				cmd.Parameters.AddWithValue("@CuitImpoExpo", dorneniacaratula.CuitImpoExpo);
				cmd.Parameters.AddWithValue("@NombreImpoExpo", dorneniacaratula.NombreImpoExpo);
				cmd.Parameters.AddWithValue("@ETA", dorneniacaratula.ETA);
				cmd.Parameters.AddWithValue("@PaisOrigen", dorneniacaratula.PaisOrigen);
				cmd.Parameters.AddWithValue("@PaisDestino", dorneniacaratula.PaisDestino);
				cmd.Parameters.AddWithValue("@MedioTransporte", dorneniacaratula.MedioTransporte);
				cmd.Parameters.AddWithValue("@GuiaHija", dorneniacaratula.GuiaHija);
				cmd.Parameters.AddWithValue("@TipoOperacion", dorneniacaratula.TipoOperacion);
				// Casting to object lets the null-coalescing operator choose DBNull.Value for a
				// null date in one expression, the same rule insert applies with if/else.
				cmd.Parameters.AddWithValue("@FechaCreacion", (object)dorneniacaratula.FechaCreacion ?? DBNull.Value);
				cmd.Parameters.AddWithValue("@Transferido", dorneniacaratula.Transferido);
				cmd.Parameters.AddWithValue("@FechaTransferencia", (object)dorneniacaratula.FechaTransferencia ?? DBNull.Value);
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
	public List<DORNENIACaratula> selectBy(ICRUD form)
        {
			if (form == null)
            {
                return this.selectAll();
            }

            return this.selectAll();
		}
		
		public static List<DORNENIACaratula> selectBy(int id1, int id2)
        {
			return null;
		}
	/// <summary>
	/// Inserts from separate field values through the same procedure as insert, then reloads the
	/// row by the generated key with selectById, so the caller gets what the database stored.
	/// Returns null on a positive return code, on a handled exception, or when selectById finds
	/// nothing. The dates are sent as given, with no DBNull substitution.
	/// </summary>
	public DORNENIACaratula create(int id, string interno, string guiamadre, string cuitimpoexpo, string nombreimpoexpo, string eta, string paisorigen, string paisdestino, string mediotransporte, string guiahija, string tipooperacion, DateTime fechacreacion, int transferido, DateTime fechatransferencia)
        {
			SqlCommand cmd = null;
			try
			{
				cmd = this.getSqlCommandSP("sp_DORNENIACaratulaInsert");
				SqlParameter paramID = cmd.Parameters.Add("@ID", SqlDbType.Int);
				paramID.Direction = ParameterDirection.Output;
				cmd.Parameters.AddWithValue("@Interno", interno);
				cmd.Parameters.AddWithValue("@GuiaMadre", guiamadre);
				cmd.Parameters.AddWithValue("@CuitImpoExpo", cuitimpoexpo);
				cmd.Parameters.AddWithValue("@NombreImpoExpo", nombreimpoexpo);
				cmd.Parameters.AddWithValue("@ETA", eta);
				cmd.Parameters.AddWithValue("@PaisOrigen", paisorigen);
				cmd.Parameters.AddWithValue("@PaisDestino", paisdestino);
				cmd.Parameters.AddWithValue("@MedioTransporte", mediotransporte);
				cmd.Parameters.AddWithValue("@GuiaHija", guiahija);
				cmd.Parameters.AddWithValue("@TipoOperacion", tipooperacion);
				cmd.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
				cmd.Parameters.AddWithValue("@Transferido", transferido);
				cmd.Parameters.AddWithValue("@FechaTransferencia", fechatransferencia);
				SqlParameter paramReturn = cmd.Parameters.Add("@Return",SqlDbType.Int);
				paramReturn.Direction = ParameterDirection.ReturnValue;
				cmd.ExecuteNonQuery();
				if (Convert.ToInt32(paramReturn.Value) > 0)
				{
				   Logger.Error("Error");
				   return null;
				}
				// selectById runs its own command and its own finally block before this method's
				// finally block runs.
				return this.selectById(Convert.ToInt32(paramID.Value));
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
	/// Passes every argument to sp_DORNENIACaratulaLoadDynamically and maps each returned row;
	/// which arguments act as filters is decided by the procedure.
	/// </summary>
	public List<DORNENIACaratula> selectBy(int id, string interno, string guiamadre, string cuitimpoexpo, string nombreimpoexpo, string eta, string paisorigen, string paisdestino, string mediotransporte, string guiahija, string tipooperacion, DateTime fechacreacion, int transferido, DateTime fechatransferencia)
        {
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			// The list is created before the try so the catch can return it. A failure after three
			// rows have been read yields those three rows rather than null or an empty list.
			List<DORNENIACaratula> list = new List<DORNENIACaratula> ();
			try
			{
				cmd = this.getSqlCommandSP("sp_DORNENIACaratulaLoadDynamically");
				cmd.Parameters.AddWithValue("@ID",id);
				cmd.Parameters.AddWithValue("@Interno",interno);
				cmd.Parameters.AddWithValue("@GuiaMadre",guiamadre);
				cmd.Parameters.AddWithValue("@CuitImpoExpo",cuitimpoexpo);
				cmd.Parameters.AddWithValue("@NombreImpoExpo",nombreimpoexpo);
				cmd.Parameters.AddWithValue("@ETA",eta);
				cmd.Parameters.AddWithValue("@PaisOrigen",paisorigen);
				cmd.Parameters.AddWithValue("@PaisDestino",paisdestino);
				cmd.Parameters.AddWithValue("@MedioTransporte",mediotransporte);
				cmd.Parameters.AddWithValue("@GuiaHija",guiahija);
				cmd.Parameters.AddWithValue("@TipoOperacion",tipooperacion);
				cmd.Parameters.AddWithValue("@FechaCreacion",fechacreacion);
				cmd.Parameters.AddWithValue("@Transferido",transferido);
				cmd.Parameters.AddWithValue("@FechaTransferencia",fechatransferencia);
				dr = cmd.ExecuteReader();
				while (dr.Read())
				{
				    DORNENIACaratula entity = loadDORNENIACaratula(dr);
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
	/// Returns every record from sp_DORNENIACaratulaLoadAll. An empty list means either no rows or
	/// a failure before the first row was read.
	/// </summary>
	public List<DORNENIACaratula> selectAll()
        {
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			List<DORNENIACaratula> list = new List<DORNENIACaratula> ();
			try
			{
				cmd = this.getSqlCommandSP("sp_DORNENIACaratulaLoadAll");
				dr = cmd.ExecuteReader();
				while (dr.Read())
				{
				    DORNENIACaratula entity = loadDORNENIACaratula(dr);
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
	/// Deletes by key and returns the row count ExecuteNonQuery reports, or -1 after a handled
	/// exception.
	/// </summary>
	public int deleteById(int id)
        {
			SqlCommand cmd = null;
			try
			{
				cmd = this.getSqlCommandSP("sp_DORNENIACaratulaDelete");
				cmd.Parameters.AddWithValue("@ID", id);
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
	/// Same as deleteById but takes the key from the entity's ID. A null entity throws inside the
	/// try and yields -1.
	/// </summary>
	public int delete(DORNENIACaratula dorneniacaratula)
        {
			SqlCommand cmd = null;
			try
			{
				cmd = this.getSqlCommandSP("sp_DORNENIACaratulaDelete");
				cmd.Parameters.AddWithValue("@ID", dorneniacaratula.ID);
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
	/// Loads only the first row returned for the key. Returns null when no row comes back or when
	/// an exception is handled.
	/// </summary>
	public DORNENIACaratula selectById(int id)
        {
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			try
			{
				cmd = this.getSqlCommandSP("sp_DORNENIACaratulaLoadByPrimaryKey");
				cmd.Parameters.AddWithValue("@ID", id);
				dr = cmd.ExecuteReader();
				if (dr.Read())
				{
					DORNENIACaratula entity = loadDORNENIACaratula(dr);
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
	/// Uses the same lookup procedure as selectById but only checks whether a row comes back,
	/// without mapping it. A failure reads as false, the same as a missing key.
	/// </summary>
	public bool existById(int id)
        {
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			try
			{
				cmd = this.getSqlCommandSP("sp_DORNENIACaratulaLoadByPrimaryKey");
				cmd.Parameters.AddWithValue("@ID", id);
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
	/// Maps the reader's current row. A DBNull column is skipped, leaving that property at the
	/// entity's default. Each named column must be present in the result set or the reader's
	/// indexer throws, which the calling method's catch then handles.
	/// </summary>
	public DORNENIACaratula loadDORNENIACaratula(SqlDataReader dr)
		{
			DORNENIACaratula entity = new DORNENIACaratula();
			if (!Convert.IsDBNull(dr["ID"])) { entity.ID = Convert.ToInt32(dr["ID"]); }
			if (!Convert.IsDBNull(dr["Interno"])) { entity.Interno = dr["Interno"].ToString(); }
			if (!Convert.IsDBNull(dr["GuiaMadre"])) { entity.GuiaMadre = dr["GuiaMadre"].ToString(); }
			if (!Convert.IsDBNull(dr["CuitImpoExpo"])) { entity.CuitImpoExpo = dr["CuitImpoExpo"].ToString(); }
			if (!Convert.IsDBNull(dr["NombreImpoExpo"])) { entity.NombreImpoExpo = dr["NombreImpoExpo"].ToString(); }
			if (!Convert.IsDBNull(dr["ETA"])) { entity.ETA = dr["ETA"].ToString(); }
			if (!Convert.IsDBNull(dr["PaisOrigen"])) { entity.PaisOrigen = dr["PaisOrigen"].ToString(); }
			if (!Convert.IsDBNull(dr["PaisDestino"])) { entity.PaisDestino = dr["PaisDestino"].ToString(); }
			if (!Convert.IsDBNull(dr["MedioTransporte"])) { entity.MedioTransporte = dr["MedioTransporte"].ToString(); }
			if (!Convert.IsDBNull(dr["GuiaHija"])) { entity.GuiaHija = dr["GuiaHija"].ToString(); }
			if (!Convert.IsDBNull(dr["TipoOperacion"])) { entity.TipoOperacion = dr["TipoOperacion"].ToString(); }
			if (!Convert.IsDBNull(dr["FechaCreacion"])) { entity.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]); }
			if (!Convert.IsDBNull(dr["Transferido"])) { entity.Transferido = Convert.ToInt32(dr["Transferido"]); }
			if (!Convert.IsDBNull(dr["FechaTransferencia"])) { entity.FechaTransferencia = Convert.ToDateTime(dr["FechaTransferencia"]); }
			return entity;
		}
	}
}
