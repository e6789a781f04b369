/*
 * Reads and writes DORNENIADetalleGastos records through stored procedures, building one command
 * per call with the DaoBase helper getSqlCommandSP. The write methods (insert, create, update,
 * delete, deleteById) bind either the record's ten columns or just its ID and run ExecuteNonQuery.
 * The read methods open a reader and turn each row into an entity through
 * loadDORNENIADetalleGastos, the one place that maps column names to properties. The Interno
 * lookups all call the same LoadDynamically procedure and send every column parameter, with only
 * @Interno filled in. Each method that builds a command passes exceptions to setError with
 * _message and returns a fallback (-1, null, false or the list built so far); its finally block
 * calls closeConnection, closeCmd, closeDataReader when a reader was opened, then checkOK, in that
 * order.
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
	/// Derives from DaoBase, which supplies the command factory, the _message and setError error
	/// capture, and the close and check helpers called in every finally block; the class declares
	/// no fields of its own.
	/// </summary>
	public class DORNENIADetalleGastosDA:DaoBase
	{

	   /// <summary>
        /// insertar un(a) DORNENIADetalleGastos
        /// </summary>
        public  int insert(DORNENIADetalleGastos dorneniadetallegastos)
        {
            // cmd starts as null so the finally block can still hand it to closeCmd when
            // getSqlCommandSP throws before the assignment.
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_DORNENIADetalleGastosInsert");

                // @ID is declared as an Int output parameter rather than given a value; the
                // procedure writes the new key into it, and pID is read back after
                // ExecuteNonQuery.
                SqlParameter pID = cmd.Parameters.Add("@ID", System.Data.SqlDbType.Int);
                pID.Direction = ParameterDirection.Output;
    
                cmd.Parameters.AddWithValue("@Interno", dorneniadetallegastos.Interno);
                cmd.Parameters.AddWithValue("@ItemGasto", dorneniadetallegastos.ItemGasto);
                cmd.Parameters.AddWithValue("@Moneda", dorneniadetallegastos.Moneda);
                cmd.Parameters.AddWithValue("@Valor", dorneniadetallegastos.Valor);
                cmd.Parameters.AddWithValue("@FechaCreacion", dorneniadetallegastos.FechaCreacion);
                cmd.Parameters.AddWithValue("@Transferido", dorneniadetallegastos.Transferido);
                
                // A null FechaTransferencia is sent as DBNull.Value so the procedure receives SQL
                // NULL; a non-null value is unwrapped with .Value first.
                if(dorneniadetallegastos.FechaTransferencia != null)
                {
                    cmd.Parameters.AddWithValue("@FechaTransferencia", dorneniadetallegastos.FechaTransferencia.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@FechaTransferencia", DBNull.Value); 
                }
                
                cmd.Parameters.AddWithValue("@AplicaImpuestoCheque", dorneniadetallegastos.AplicaImpuestoCheque);
                cmd.Parameters.AddWithValue("@PorcImpuestoCheque", dorneniadetallegastos.PorcImpuestoCheque);

                // This ReturnValue parameter captures the procedure's RETURN code, which is
                // checked after execution to decide success.
                var returnParameter = cmd.Parameters.Add("@Return", SqlDbType.Int);
                returnParameter.Direction = ParameterDirection.ReturnValue;  

                cmd.ExecuteNonQuery();

                // A positive return code counts as failure: it is logged and -1 comes back without
                // touching the entity. Example: RETURN 0 with @ID set to 57 skips this branch,
                // sets ID to 57 on the passed-in object and returns 57; RETURN 1 returns -1 and
                // leaves ID unchanged.
                if(Convert.ToInt32(returnParameter.Value) > 0)
                {
                   Logger.Error("Error");
                   return -1;
               }
                // The new key is written back onto the caller's object, so that same instance can
                // later be passed to update or delete, which identify the row by ID.
                dorneniadetallegastos.ID=Convert.ToInt32(pID.Value);
                return dorneniadetallegastos.ID;
            }
            catch (Exception e)
            {
                // After setError records the exception, control runs through finally and reaches
                // the return -1 below the try block.
                base.setError(e, _message);
            }
            finally
            {
                base.closeConnection();
                base.closeCmd(cmd);
                base.checkOK();
            }
            // Reached only after the catch block has run, because every successful path returns
            // from inside the try.
            return -1;
        }

        /// <summary>
        /// actualiza un(a) DORNENIADetalleGastos
        /// </summary>
        public int update(DORNENIADetalleGastos dorneniadetallegastos)
        {
            SqlCommand cmd = null;

            try
            {
                // Unlike insert, @ID is an input here and names the row to change. No return-code
                // parameter is added, so only ExecuteNonQuery's affected-row count reports the
                // outcome.
                cmd = getSqlCommandSP("sp_DORNENIADetalleGastosUpdate");
    
                cmd.Parameters.AddWithValue("@ID", dorneniadetallegastos.ID);
                cmd.Parameters.AddWithValue("@Interno", dorneniadetallegastos.Interno);
                cmd.Parameters.AddWithValue("@ItemGasto", dorneniadetallegastos.ItemGasto);
                cmd.Parameters.AddWithValue("@Moneda", dorneniadetallegastos.Moneda);
                cmd.Parameters.AddWithValue("@Valor", dorneniadetallegastos.Valor);
                cmd.Parameters.AddWithValue("@FechaCreacion", dorneniadetallegastos.FechaCreacion);
                cmd.Parameters.AddWithValue("@Transferido", dorneniadetallegastos.Transferido);
                
                if(dorneniadetallegastos.FechaTransferencia != null)
                {
                    cmd.Parameters.AddWithValue("@FechaTransferencia", dorneniadetallegastos.FechaTransferencia.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@FechaTransferencia", DBNull.Value); 
                }
                
                cmd.Parameters.AddWithValue("@AplicaImpuestoCheque", dorneniadetallegastos.AplicaImpuestoCheque);
                cmd.Parameters.AddWithValue("@PorcImpuestoCheque", dorneniadetallegastos.PorcImpuestoCheque);

                // Returns the affected-row count reported by ExecuteNonQuery. If an exception
                // occurs, the method returns -1 from the line after the finally block.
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
        /// Selecciona un(a) DORNENIADetalleGastos dinamicamente
        /// </summary>
        public List<DORNENIADetalleGastos> selectBy(ICRUD form)
        {
       	    // Every path ends in selectAll: a null form, a form whose two IDs are both -1, and any
       	    // other form. The form's values never narrow the result.
       	    if(form == null)
                return selectAll();
    	    if(form.getID()== -1 && form.getID2() == -1)
                return selectAll();
            return selectAll();
        }

        
		/// <summary>  
		/// Seleccionar la primera instancia por columna una(a) DORNENIADetalleGastos
		/// </summary>
		public DORNENIADetalleGastos selectFirstByInterno(string interno)
		{
			SqlDataReader dr = null;
            SqlCommand cmd = null;
            // Stays null when no row matches or when the query throws, so callers must check for
            // null.
            DORNENIADetalleGastos dorneniadetallegastos = null;
			
			try
			{
                cmd = getSqlCommandSP("sp_DORNENIADetalleGastosLoadDynamically");

                // All ten column parameters go to LoadDynamically; only @Interno carries a value
                // and the other nine are DBNull.
                cmd.Parameters.AddWithValue("@ID", DBNull.Value);
                // interno is passed exactly as given, whereas selectFirstBy turns a null interno
                // into DBNull before sending it.
                cmd.Parameters.AddWithValue("@Interno", interno);
                cmd.Parameters.AddWithValue("@ItemGasto", DBNull.Value);
                cmd.Parameters.AddWithValue("@Moneda", DBNull.Value);
                cmd.Parameters.AddWithValue("@Valor", DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                cmd.Parameters.AddWithValue("@Transferido", DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaTransferencia", DBNull.Value);
                cmd.Parameters.AddWithValue("@AplicaImpuestoCheque", DBNull.Value);
                cmd.Parameters.AddWithValue("@PorcImpuestoCheque", DBNull.Value);

                dr = cmd.ExecuteReader();
                // Only the first row is read. Any further matching rows are ignored, and which row
                // comes first is up to the procedure's result order.
                if(dr.Read())
                {
                    dorneniadetallegastos = loadDORNENIADetalleGastos(dr);
                }
                return dorneniadetallegastos;
			}
			catch(Exception e)
			{
				// On failure the local, still null unless a row was already mapped, is returned
				// after setError.
				base.setError(e, _message);
                return dorneniadetallegastos;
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
		/// Seleccionar todos o varios(as) DORNENIADetalleGastos
		/// </summary>
		public List<DORNENIADetalleGastos> selectByInterno(string interno)
		{
			SqlDataReader dr = null;
            SqlCommand cmd = null;
            // The list is created before the query runs, so callers get an empty list, never null,
            // when nothing matches or the query fails.
            List<DORNENIADetalleGastos> lst = new List<DORNENIADetalleGastos>();
			
			try
			{
                cmd = getSqlCommandSP("sp_DORNENIADetalleGastosLoadDynamically");

                cmd.Parameters.AddWithValue("@ID", DBNull.Value);
                cmd.Parameters.AddWithValue("@Interno", interno);
                cmd.Parameters.AddWithValue("@ItemGasto", DBNull.Value);
                cmd.Parameters.AddWithValue("@Moneda", DBNull.Value);
                cmd.Parameters.AddWithValue("@Valor", DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                cmd.Parameters.AddWithValue("@Transferido", DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaTransferencia", DBNull.Value);
                cmd.Parameters.AddWithValue("@AplicaImpuestoCheque", DBNull.Value);
                cmd.Parameters.AddWithValue("@PorcImpuestoCheque", DBNull.Value);

                dr = cmd.ExecuteReader();
                // Each row goes through loadDORNENIADetalleGastos, so the column mapping stays
                // identical to the single-row lookups.
                while(dr.Read())
                {
                    DORNENIADetalleGastos dorneniadetallegastos = loadDORNENIADetalleGastos(dr);
                    lst.Add(dorneniadetallegastos);
                }
                return lst;
			}
			catch(Exception e)
			{
				// If the exception is raised partway through reading, the rows already added are
				// returned, so the list may be partial.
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
        /// Verifica la existencia de DORNENIADetalleGastos
        /// </summary>
        public bool existByInterno(string interno)
        {
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			try
			{
            	cmd = getSqlCommandSP("sp_DORNENIADetalleGastosLoadDynamically");

                cmd.Parameters.AddWithValue("@ID", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Interno", interno);
                cmd.Parameters.AddWithValue("@ItemGasto", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Moneda", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Valor", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Transferido", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaTransferencia", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@AplicaImpuestoCheque", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@PorcImpuestoCheque", System.DBNull.Value);

                dr = cmd.ExecuteReader();
                // Existence means at least one row came back; the row is never mapped to an
                // entity.
                if(dr.Read())
                {
                    return true;
                }
                return false;
			}
			catch(Exception e)
			{
				// An exception also reports false, the same answer as "no match".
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
		/// Seleccionar la primera instancia de DORNENIADetalleGastos dinamicamente
		/// </summary>
		public DORNENIADetalleGastos selectFirstBy(string interno)
		{
			SqlDataReader dr = null;
            SqlCommand cmd = null;
            DORNENIADetalleGastos dorneniadetallegastos = null;
			
			try
			{
                cmd = getSqlCommandSP("sp_DORNENIADetalleGastosLoadDynamically");
                
                cmd.Parameters.AddWithValue("@ID", DBNull.Value);

                // A null interno is sent as DBNull.Value so the parameter still goes to the
                // procedure as SQL NULL. This is the only difference from selectFirstByInterno.
                if(interno==null)
		        {
                    cmd.Parameters.AddWithValue("@Interno", System.DBNull.Value);
		        }
		        else
		        {
		            cmd.Parameters.AddWithValue("@Interno", interno);
                }
                cmd.Parameters.AddWithValue("@ItemGasto", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Moneda", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Valor", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Transferido", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaTransferencia", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@AplicaImpuestoCheque", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@PorcImpuestoCheque", System.DBNull.Value);

                dr = cmd.ExecuteReader();
                if(dr.Read())
                {
                    dorneniadetallegastos = loadDORNENIADetalleGastos(dr);
                }
                return dorneniadetallegastos;
			}
			catch(Exception e)
			{
				base.setError(e, _message);
                return dorneniadetallegastos;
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
		/// Seleccionar todos o varios(as) DORNENIADetalleGastos dinamicamente
		/// </summary>
		public List<DORNENIADetalleGastos> selectBy(string interno)
		{
			SqlCommand cmd = null;
			SqlDataReader dr = null;
			List<DORNENIADetalleGastos> lst = new List<DORNENIADetalleGastos>();
			
			try
			{
                cmd = getSqlCommandSP("sp_DORNENIADetalleGastosLoadDynamically");
                cmd.Parameters.AddWithValue("@ID", DBNull.Value);

                // Same null-to-DBNull handling as selectFirstBy, but every matching row is mapped
                // and collected, as in selectByInterno.
                if(interno==null)
		        {
                    cmd.Parameters.AddWithValue("@Interno", System.DBNull.Value);
		        }
		        else
		        {
		            cmd.Parameters.AddWithValue("@Interno", interno);
                }
                cmd.Parameters.AddWithValue("@ItemGasto", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Moneda", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Valor", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Transferido", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaTransferencia", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@AplicaImpuestoCheque", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@PorcImpuestoCheque", System.DBNull.Value);

                dr = cmd.ExecuteReader();
                while(dr.Read())
                {
                    DORNENIADetalleGastos dorneniadetallegastos = loadDORNENIADetalleGastos(dr);
                    lst.Add(dorneniadetallegastos);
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
        /// Verifica la existencia de DORNENIADetalleGastos
        /// </summary>
        public bool existBy(string interno)
        {
        	SqlCommand cmd = null;
			SqlDataReader dr = null;
			try
			{
            	cmd = getSqlCommandSP("sp_DORNENIADetalleGastosLoadDynamically");

                cmd.Parameters.AddWithValue("@ID", System.DBNull.Value);

                // Mirrors existByInterno, except that a null interno is sent as DBNull.
                if(interno==null)
		        {
                    cmd.Parameters.AddWithValue("@Interno", System.DBNull.Value);
		        }
		        else
		        {
		            cmd.Parameters.AddWithValue("@Interno", interno);
                }

                cmd.Parameters.AddWithValue("@ItemGasto", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Moneda", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Valor", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Transferido", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaTransferencia", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@AplicaImpuestoCheque", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@PorcImpuestoCheque", System.DBNull.Value);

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
        /// Insertar un(a) DORNENIADetalleGastos por campos
        /// </summary>
        public DORNENIADetalleGastos create(int id, string interno, string itemgasto, string moneda, decimal valor, DateTime fechacreacion, int transferido, DateTime? fechatransferencia, int aplicaimpuestocheque, decimal porcimpuestocheque)
        {
            // Runs the same insert procedure as insert, but from separate arguments and without an
            // entity to write the key back to. On success it reloads the stored row through
            // selectById, so the object it returns is built from the database rather than from the
            // inputs.
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_DORNENIADetalleGastosInsert");


                SqlParameter pID = cmd.Parameters.Add("@ID", System.Data.SqlDbType.Int);
                pID.Direction = ParameterDirection.Output;
    
                cmd.Parameters.AddWithValue("@Interno", interno);
                cmd.Parameters.AddWithValue("@ItemGasto", itemgasto);
                cmd.Parameters.AddWithValue("@Moneda", moneda);
                cmd.Parameters.AddWithValue("@Valor", valor);
                cmd.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
                cmd.Parameters.AddWithValue("@Transferido", transferido);
                
                // The nullable fechatransferencia gets the same handling as in insert: null
                // becomes DBNull, otherwise its .Value is sent.
                if(fechatransferencia != null)
                {
                    cmd.Parameters.AddWithValue("@FechaTransferencia", fechatransferencia.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@FechaTransferencia", DBNull.Value); 
                }
                
                cmd.Parameters.AddWithValue("@AplicaImpuestoCheque", aplicaimpuestocheque);
                cmd.Parameters.AddWithValue("@PorcImpuestoCheque", porcimpuestocheque);

                var returnParameter = cmd.Parameters.Add("@Return", SqlDbType.Int);
                returnParameter.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();

                // A positive return code is logged and gives null. Otherwise the output @ID is
                // passed to selectById, and a null from there (no row, or its own error) also
                // becomes this method's result.
                if(Convert.ToInt32(returnParameter.Value) > 0)
                {
                   Logger.Error("Error");
                   return null;
               }
                // selectById builds its own command and runs its own finally cleanup before this
                // method's finally calls the close helpers again.
                return selectById(Convert.ToInt32(pID.Value));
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
		/// Selecciona todos los valores de DORNENIADetalleGastos
		/// </summary>
		public List<DORNENIADetalleGastos> selectAll()
        {
            SqlCommand cmd = null;
			SqlDataReader dr = null;
			List<DORNENIADetalleGastos> lst = new List<DORNENIADetalleGastos>();
			
			try
			{
                // LoadAll takes no parameters, and every row it returns is mapped.
                cmd = getSqlCommandSP("sp_DORNENIADetalleGastosLoadAll");

                dr = cmd.ExecuteReader();
                while(dr.Read())
                {
                    DORNENIADetalleGastos dorneniadetallegastos = loadDORNENIADetalleGastos(dr);
                    lst.Add(dorneniadetallegastos);
                }
                // Returns an empty list when the table yields no rows; after an exception,
                // whatever was read before it.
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
		/// elimina un(a) DORNENIADetalleGastos por su clave primaria
		/// </summary>
		public int deleteById(int id)
        {
            SqlCommand cmd = null;
            try
            {
                // Deletes by key alone and returns the affected-row count, or -1 after setError on
                // failure.
                cmd = getSqlCommandSP("sp_DORNENIADetalleGastosDelete");
                cmd.Parameters.AddWithValue("@ID", id);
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
		/// eliminar un(a) DORNENIADetalleGastos
		/// </summary>
		public int delete(DORNENIADetalleGastos dorneniadetallegastos)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_DORNENIADetalleGastosDelete");
                // Only the entity's ID is sent and every other property is ignored, so the row
                // removed is whichever one matches the ID value the object currently holds.
                cmd.Parameters.AddWithValue("@ID", dorneniadetallegastos.ID);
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
		/// Seleccionar un(a) DORNENIADetalleGastos por su clave primaria
		/// </summary>
		public DORNENIADetalleGastos selectById(int id)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;

            try
            {
                // Uses the primary-key procedure rather than LoadDynamically, and returns null
                // both when the key is absent and on error. create depends on it to return the row
                // it just inserted.
                cmd = getSqlCommandSP("sp_DORNENIADetalleGastosLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@ID", id);

                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    DORNENIADetalleGastos dorneniadetallegastos = loadDORNENIADetalleGastos(dr);
                    return dorneniadetallegastos;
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
        /// Verifica la existencia de DORNENIADetalleGastos por su clave primaria
        /// </summary>
        public bool existById(int id)
        {
        	SqlDataReader dr = null;
			SqlCommand cmd = null;
			try
			{
            	// Same procedure as selectById, but it only checks whether a row comes back; an
            	// error also gives false.
            	cmd = getSqlCommandSP("sp_DORNENIADetalleGastosLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@ID", id);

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
      	/// cargar en un objeto DORNENIADetalleGastos
       	/// </summary>
        public DORNENIADetalleGastos loadDORNENIADetalleGastos(SqlDataReader dr)
		{
       		// Expects a reader already placed on a row by a true Read(). Each column is read by
       		// name and assigned only when it is not DBNull, so a NULL column leaves that property
       		// at the value a new DORNENIADetalleGastos starts with. The result set must contain
       		// all ten columns; otherwise SqlDataReader's name indexer throws
       		// IndexOutOfRangeException, which the calling method's catch receives.
       		DORNENIADetalleGastos dorneniadetallegastos = new DORNENIADetalleGastos();
            if (!Convert.IsDBNull(dr["ID"]))
            {
                dorneniadetallegastos.ID = Convert.ToInt32(dr["ID"]);
            }
            if (!Convert.IsDBNull(dr["Interno"]))
            {
                dorneniadetallegastos.Interno = dr["Interno"].ToString();
            }
            if (!Convert.IsDBNull(dr["ItemGasto"]))
            {
                dorneniadetallegastos.ItemGasto = dr["ItemGasto"].ToString();
            }
            if (!Convert.IsDBNull(dr["Moneda"]))
            {
                dorneniadetallegastos.Moneda = dr["Moneda"].ToString();
            }
            if (!Convert.IsDBNull(dr["Valor"]))
            {
                // Valor and PorcImpuestoCheque go through Convert.ToDecimal, while Transferido and
                // AplicaImpuestoCheque are read as Int32, matching the types the write methods
                // send.
                dorneniadetallegastos.Valor = Convert.ToDecimal(dr["Valor"]);
            }
            if (!Convert.IsDBNull(dr["FechaCreacion"]))
            {
                dorneniadetallegastos.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
            }
            if (!Convert.IsDBNull(dr["Transferido"]))
            {
                dorneniadetallegastos.Transferido = Convert.ToInt32(dr["Transferido"]);
            }
            if (!Convert.IsDBNull(dr["FechaTransferencia"]))
            {
                // A NULL FechaTransferencia skips this assignment, which lines up with insert and
                // update writing DBNull when the property is null.
                dorneniadetallegastos.FechaTransferencia = Convert.ToDateTime(dr["FechaTransferencia"]);
            }
            if (!Convert.IsDBNull(dr["AplicaImpuestoCheque"]))
            {
                dorneniadetallegastos.AplicaImpuestoCheque = Convert.ToInt32(dr["AplicaImpuestoCheque"]);
            }
            if (!Convert.IsDBNull(dr["PorcImpuestoCheque"]))
            {
                dorneniadetallegastos.PorcImpuestoCheque = Convert.ToDecimal(dr["PorcImpuestoCheque"]);
            }

	        return dorneniadetallegastos;
	    }
		
	}
}
