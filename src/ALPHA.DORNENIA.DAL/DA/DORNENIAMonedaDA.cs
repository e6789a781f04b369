/*
 * Stores and reads DORNENIAMoneda records through stored procedures. Each record has two columns,
 * Moneda and Nombre, and the Moneda code is the key passed to delete, deleteById, selectById and
 * existById. insert and create run the insert procedure and judge success by its RETURN code;
 * update, delete and deleteById report ExecuteNonQuery's affected-row count; reads map each row
 * through loadDORNENIAMoneda. The DaoBase pattern holds here too: setError in catch, a fallback
 * value returned, and in finally closeConnection, closeCmd, closeDataReader when a reader was
 * opened, then checkOK.
 */
using Alpha.Persistence.Connection;
using Alpha.Util.Log;
using Alpha.Util.Crud;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using ALPHA.DORNENIA.DAL.Entities;

namespace ALPHA.DORNENIA.DAL.DA
{
	/// <summary>
	/// Derives from DaoBase for commands, error capture and cleanup; declares no fields.
	/// </summary>
	public class DORNENIAMonedaDA:DaoBase
	{

	   /// <summary>
        /// insertar un(a) DORNENIAMoneda
        /// </summary>
        public  int insert(DORNENIAMoneda dorneniamoneda)
        {
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_DORNENIAMonedaInsert");
    
                // No output key parameter is added, because the caller supplies the Moneda code
                // itself.
                cmd.Parameters.AddWithValue("@Moneda", dorneniamoneda.Moneda);
                cmd.Parameters.AddWithValue("@Nombre", dorneniamoneda.Nombre);

                var returnParameter = cmd.Parameters.Add("@Return", SqlDbType.Int);
                returnParameter.Direction = ParameterDirection.ReturnValue;  

                cmd.ExecuteNonQuery();

                // A positive return code is logged and gives -1. Otherwise the return code itself
                // is returned, so a procedure ending in RETURN 0 makes insert return 0, and a
                // negative code passes through unchanged.
                if(Convert.ToInt32(returnParameter.Value) > 0)
                {
                   Logger.Error("Error");
                   return -1;
               }
                return Convert.ToInt32(returnParameter.Value);
            }
            catch (Exception e)
            {
                base.setError(e, _message);
            }
            finally
            {
                base.closeConnection();
                base.closeCmd(cmd);
                base.checkOK();
            }
            return -1;
        }

        /// <summary>
        /// actualiza un(a) DORNENIAMoneda
        /// </summary>
        public int update(DORNENIAMoneda dorneniamoneda)
        {
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_DORNENIAMonedaUpdate");
    
                // Sends the same two parameters as insert. The outcome is the affected-row count,
                // or -1 from the line after finally if an exception occurs.
                cmd.Parameters.AddWithValue("@Moneda", dorneniamoneda.Moneda);
                cmd.Parameters.AddWithValue("@Nombre", dorneniamoneda.Nombre);

                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                base.setError(e, _message);
            }
            finally
            {
                base.closeConnection();
                base.closeCmd(cmd);
                base.checkOK();
            }
            return -1;
        }

        /// <summary>
        /// Selecciona un(a) DORNENIAMoneda dinamicamente
        /// </summary>
        public List<DORNENIAMoneda> selectBy(ICRUD form)
        {
       	    // Every branch ends in selectAll, whatever IDs the form carries.
       	    if(form == null)
                return selectAll();
    	    if(form.getID()== -1 && form.getID2() == -1)
                return selectAll();
            return selectAll();
        }

        
		public static List<DORNENIAMoneda> selectBy(int id1,int id2)
		{	
			return null;
		}

		public  DORNENIAMoneda create(string moneda, string nombre)
        {
            SqlCommand cmd = null;
            try
            {
                // Same insert procedure and return-code check as insert. On success the returned
                // object is built from the arguments instead of being read back from the table.
                cmd = getSqlCommandSP("sp_DORNENIAMonedaInsert");
    
                cmd.Parameters.AddWithValue("@Moneda", moneda);
                cmd.Parameters.AddWithValue("@Nombre", nombre);

                var returnParameter = cmd.Parameters.Add("@Return", SqlDbType.Int);
                returnParameter.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();

                // Only a positive return code counts as failure and gives null; zero or a negative
                // code goes on to build the result.
                if(Convert.ToInt32(returnParameter.Value) > 0)
                {
                   Logger.Error("Error");
                   return null;
               }

                DORNENIAMoneda dorneniamoneda = new DORNENIAMoneda();
                dorneniamoneda.Moneda = moneda;
                dorneniamoneda.Nombre = nombre;
                return dorneniamoneda;
            }
            catch (Exception e)
            {
                base.setError(e, _message);
            }
            finally
            {
                base.closeConnection();
                base.closeCmd(cmd);
                base.checkOK();
            }
            return null;
        }


		/// <summary>  
		/// Seleccionar todos o varios(as) DORNENIAMoneda
		/// </summary>
		public List<DORNENIAMoneda> selectBy(string moneda,string nombre)
		{
			SqlDataReader dr = null;
            SqlCommand cmd = null;
            // Created before the query, so an empty list comes back on no match or on error, and a
            // partial list if the failure happens mid-read.
            List<DORNENIAMoneda> lst = new List<DORNENIAMoneda>();
			
			try
			{
                cmd = getSqlCommandSP("sp_DORNENIAMonedaLoadDynamically");

                // Both values are passed as given; unlike the DetalleGastos lookups, a null
                // argument is not converted to DBNull here.
                cmd.Parameters.AddWithValue("@Moneda", moneda);
                cmd.Parameters.AddWithValue("@Nombre", nombre);

                dr = cmd.ExecuteReader();
                while(dr.Read())
                {
                    DORNENIAMoneda dorneniamoneda = loadDORNENIAMoneda(dr);
                    lst.Add(dorneniamoneda);
                }
                return lst;
			}
			catch(Exception e)
			{
				base.setError(e, _message);
                return lst;
            }
			finally
			{
				base.closeConnection();
				base.closeCmd(cmd);
				base.closeDataReader(dr);
				base.checkOK();
			}
		}


		/// <summary>
		/// Selecciona todos los valores de DORNENIAMoneda
		/// </summary>
		public List<DORNENIAMoneda> selectAll()
        {
            SqlCommand cmd = null;
			SqlDataReader dr = null;
			List<DORNENIAMoneda> lst = new List<DORNENIAMoneda>();
			
			try
			{
                // No parameters; every row the procedure returns is mapped and added.
                cmd = getSqlCommandSP("sp_DORNENIAMonedaLoadAll");

                dr = cmd.ExecuteReader();
                while(dr.Read())
                {
                    DORNENIAMoneda dorneniamoneda = loadDORNENIAMoneda(dr);
                    lst.Add(dorneniamoneda);
                }
                return lst;
			}
			catch(Exception e)
			{
				base.setError(e, _message);
                return lst;
            }
			finally
			{
				base.closeConnection();
				base.closeCmd(cmd);
				base.closeDataReader(dr);
				base.checkOK();
			}
		}

		/// <summary>
		/// elimina un(a) DORNENIAMoneda por su clave primaria
		/// </summary>
		public int deleteById(string moneda)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_DORNENIAMonedaDelete");
                // The Moneda code is the key; returns the affected-row count, or -1 after
                // setError.
                cmd.Parameters.AddWithValue("@Moneda", moneda);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                base.setError(e, _message);
                return -1;
            }
            finally
            {
                base.closeConnection();
                base.closeCmd(cmd);
                base.checkOK();
            }
        }
        

		/// <summary>
		/// eliminar un(a) DORNENIAMoneda
		/// </summary>
		public int delete(DORNENIAMoneda dorneniamoneda)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_DORNENIAMonedaDelete");
                // Only the entity's Moneda is sent; Nombre plays no part in choosing what is
                // deleted.
                cmd.Parameters.AddWithValue("@Moneda", dorneniamoneda.Moneda);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                base.setError(e, _message);
                return -1;
            }
            finally
            {
                base.closeConnection();
                base.closeCmd(cmd);
                base.checkOK();
            }
        }
        

		/// <summary>
		/// Seleccionar un(a) DORNENIAMoneda por su clave primaria
		/// </summary>
		public DORNENIAMoneda selectById(string moneda)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;

            try
            {
                // Returns null both when the code is not found and when the query fails.
                cmd = getSqlCommandSP("sp_DORNENIAMonedaLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@Moneda", moneda);

                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    DORNENIAMoneda dorneniamoneda = loadDORNENIAMoneda(dr);
                    return dorneniamoneda;
                }
                return null;
            }
            catch (Exception e)
            {
                base.setError(e, _message);
                return null;
            }
            finally
            {
                base.closeConnection();
                base.closeCmd(cmd);
                base.closeDataReader(dr);
                base.checkOK();
            }
        }
        
        /// <summary>
        /// Verifica la existencia de DORNENIAMoneda por su clave primaria
        /// </summary>
        public bool existById(string moneda)
        {
        	SqlDataReader dr = null;
			SqlCommand cmd = null;
			try
			{
            	// Same procedure as selectById; only whether a row comes back is checked, and an
            	// error also gives false.
            	cmd = getSqlCommandSP("sp_DORNENIAMonedaLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@Moneda", moneda);

                dr = cmd.ExecuteReader();
                if(dr.Read())
                {
                    return true;
                }
                return false;
			}
			catch(Exception e)
			{
				base.setError(e, _message);
                return false;
            }
			finally
			{
				base.closeConnection();
				base.closeCmd(cmd);
				base.closeDataReader(dr);
				base.checkOK();
			}
        }

        /// <summary>
      	/// cargar en un objeto DORNENIAMoneda
       	/// </summary>
        public DORNENIAMoneda loadDORNENIAMoneda(SqlDataReader dr)
		{
       		// Expects a reader already on a row. Each column is copied only when not DBNull, so a
       		// NULL Nombre leaves the property at its initial value. Both columns must be present
       		// in the result set, or the name indexer throws.
       		DORNENIAMoneda dorneniamoneda = new DORNENIAMoneda();
            if (!Convert.IsDBNull(dr["Moneda"]))
            {
                dorneniamoneda.Moneda = dr["Moneda"].ToString();
            }
            if (!Convert.IsDBNull(dr["Nombre"]))
            {
                dorneniamoneda.Nombre = dr["Nombre"].ToString();
            }

	        return dorneniamoneda;
	    }
		
	}
}
