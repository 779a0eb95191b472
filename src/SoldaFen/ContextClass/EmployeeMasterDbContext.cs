/*
 * Wraps employee stored procedures for add, edit, list, login check and password change. Writes
 * follow one pattern: build SqlParameters, open a transaction and run "Exec @ReturnValue =
 * procedure ...". A return code of zero or more is committed; otherwise the work is rolled back
 * and the code is resolved to text through GetErrorDescription. Login makes the same kind of call
 * without a transaction and returns the employee id through an input-output parameter. Any
 * exception returns -1 with its message in errorDesc. The EmployeeMaster entity is also mapped so
 * that Entity Framework saves its changes through stored procedures.
 */
using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration;

namespace SoldaFen.ContextClass
{
    public class EmployeeMasterDbContext : DbContext
    {
        public EmployeeMasterDbContext() : base()
        {
            // A null initializer stops Entity Framework from creating or migrating the database,
            // which matters because the entity below is mapped.
            Database.SetInitializer<EmployeeMasterDbContext>(null);
            // Overrides the convention-based connection with the configured entry; a missing entry
            // makes this line throw and the context cannot be constructed.
            Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }

        /// <summary>
        /// Exposes EmployeeMaster rows under the name User. The methods below do not use it; they
        /// go through raw SQL.
        /// </summary>
        public DbSet<EmployeeMaster> User { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Makes SaveChanges insert, update and delete EmployeeMaster rows through Entity
            // Framework's convention-named stored procedures rather than generated SQL. Those
            // procedures must exist before changes made through User can be saved.
            modelBuilder.Entity<EmployeeMaster>().MapToStoredProcedures();           
        }

        /// <summary>
        /// Turns a negative return code into text with spErrors_GetErrorDesc. The text arrives in
        /// an output parameter capped at 200 characters and is empty when the procedure returns
        /// NULL.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            var _ErrorNo = new SqlParameter("pErrorNo", ErrorNo);
            var _ErrorDesc = new SqlParameter
            {
                ParameterName = "pErrorDesc",
                SqlDbType = SqlDbType.VarChar,
                Size = 200,
                Direction = ParameterDirection.Output,
                Value = ""
            };
            Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out",
                _ErrorNo,
                _ErrorDesc);
            ErrorDesc = Convert.ToString(_ErrorDesc.Value);
        }

        /// <summary>
        /// Inserts an employee through Sp_EmployeeMaster_AddNew. Every value, including the active
        /// flag and the password, is passed as the string given, with no conversion or check here.
        /// </summary>
        public virtual int EmployeeMaster_AddNew(string Name, string Address, string Designation, string MobileNo, string EmailId, string Password, string IsActive, string UserID, string FinalYear, string Status, string UserName, ref string errorDesc)
        {
            errorDesc = "";
            var _ReturnValue = new SqlParameter
            {
                ParameterName = "@ReturnValue",
                SqlDbType = SqlDbType.Int,
                Direction = ParameterDirection.Output
            };
            // A null string gives a parameter with no value, which SQL Server treats as not
            // supplied. The call then fails unless the procedure declares a default, and the
            // failure comes back as -1.
            var _pName = new SqlParameter("pName", Name);
            var _pAddress = new SqlParameter("pAddress", Address);
            var _pDesignation = new SqlParameter("pDesignation", Designation);
            var _pMobileNo = new SqlParameter("pMobileNo", MobileNo);
            var _pEmailId = new SqlParameter("pEmailId", EmailId);
            var _pPassword = new SqlParameter("pPassword", Password);
            var _pIsActive = new SqlParameter("pIsActive", IsActive);
            var _pUserID = new SqlParameter("pUserID", UserID);
            var _pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            var _pStatus = new SqlParameter("pStatus", Status);
            var _pUserName = new SqlParameter("pUserName", UserName);
            // Everything up to the return runs in one transaction owned by this using block, which
            // rolls it back on dispose if it is still open.
            using (var trans = Database.BeginTransaction())
            {
                int ReturnValue = 0;
                try
                {
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_EmployeeMaster_AddNew @pName,@pAddress,@pDesignation,@pMobileNo,@pEmailId,@pPassword,@pIsActive,@pUserID,@pFinalYear,@pStatus,@pUserName",
                        _ReturnValue, _pName, _pAddress, _pDesignation, _pMobileNo, _pEmailId, _pPassword, _pIsActive, _pUserID, _pFinalYear, _pStatus, _pUserName);
                    // The procedure's RETURN value decides the outcome. For example, 0 is
                    // committed and returned, while -2 is rolled back and returned with its
                    // looked-up description.
                    ReturnValue = Convert.ToInt32(_ReturnValue.Value);
                    if (ReturnValue >= 0)
                    {
                        trans.Commit();
                        // Called after Commit and therefore outside the transaction. It saves only
                        // what this context tracks through User, using the mapped procedures.
                        SaveChanges();
                    }
                    else
                    {
                        trans.Rollback();
                        // The lookup runs after the rollback. If it throws, the catch overwrites
                        // both the code and the description.
                        GetErrorDescription(ReturnValue, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    // Once Commit or Rollback has run, the SqlTransaction reports a null
                    // Connection. The guard skips a rollback that would itself throw when the
                    // exception came from SaveChanges or the error lookup.
                    if (trans.UnderlyingTransaction.Connection != null) trans.Rollback();
                    // Every exception becomes -1, so callers can tell it apart from a procedure
                    // that returned -1 only by the message text.
                    ReturnValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return ReturnValue;
            }
        }

        /// <summary>
        /// Works like EmployeeMaster_AddNew, with EmployeeId choosing the row that
        /// Sp_EmployeeMaster_Edit updates. The return code and errorDesc follow the same rules.
        /// </summary>
        public virtual int EmployeeMaster_Edit(int EmployeeId, string Name, string Address, string Designation, string MobileNo, string EmailId, string Password, string IsActive, string UserID, string FinalYear, string Status, string UserName, ref string errorDesc)
        {
            errorDesc = "";
            var _ReturnValue = new SqlParameter
            {
                ParameterName = "@ReturnValue",
                SqlDbType = SqlDbType.Int,
                Direction = ParameterDirection.Output
            };
            var _pEmployeeId = new SqlParameter("pEmployeeId", EmployeeId);
            var _pName = new SqlParameter("pName", Name);
            var _pAddress = new SqlParameter("pAddress", Address);
            var _pDesignation = new SqlParameter("pDesignation", Designation);
            var _pMobileNo = new SqlParameter("pMobileNo", MobileNo);
            var _pEmailId = new SqlParameter("pEmailId", EmailId);
            var _pPassword = new SqlParameter("pPassword", Password);
            var _pIsActive = new SqlParameter("pIsActive", IsActive);
            var _pUserID = new SqlParameter("pUserID", UserID);
            var _pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            var _pStatus = new SqlParameter("pStatus", Status);
            var _pUserName = new SqlParameter("pUserName", UserName);
            using (var trans = Database.BeginTransaction())
            {
                int ReturnValue = 0;
                try
                {
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_EmployeeMaster_Edit @pEmployeeId,@pName,@pAddress,@pDesignation,@pMobileNo,@pEmailId,@pPassword,@pIsActive,@pUserID,@pFinalYear,@pStatus,@pUserName",
                        _ReturnValue, _pEmployeeId, _pName, _pAddress, _pDesignation, _pMobileNo, _pEmailId, _pPassword, _pIsActive, _pUserID, _pFinalYear, _pStatus, _pUserName);
                    ReturnValue = Convert.ToInt32(_ReturnValue.Value);
                    if (ReturnValue >= 0)
                    {
                        trans.Commit();
                        SaveChanges();
                    }
                    else
                    {
                        trans.Rollback();
                        GetErrorDescription(ReturnValue, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (trans.UnderlyingTransaction.Connection != null) trans.Rollback();
                    ReturnValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return ReturnValue;
            }
        }

        /// <summary>
        /// Returns the rows that Sp_EmployeeMaster_GetAll produces for EmployeeId. Columns are
        /// matched to EmployeeMaster properties by name, and ToList reads every row before the
        /// method returns.
        /// </summary>
        public virtual List<LORVENEXClassLibrary.EmployeeMaster> EmployeeMaster_GetAll(int EmployeeId)
        {
            var _pEmployeeId = new SqlParameter("pEmployeeId", EmployeeId);
            List<LORVENEXClassLibrary.EmployeeMaster> ListData = Database.SqlQuery<LORVENEXClassLibrary.EmployeeMaster>("Sp_EmployeeMaster_GetAll @pEmployeeId", _pEmployeeId).ToList();
            return ListData;
        }

        //-----Login , Employee Master Login Change--
        public virtual int EmployeeMaster_Login(string UserName, string Password, ref int EmployeeId, ref string errorDesc)
        {
            // Checks a user name and password with Sp_Employee_Login; unlike the other write
            // methods, it opens no transaction. On a non-negative code, EmployeeId is set from the
            // procedure's output. On a negative code or an exception, EmployeeId keeps the value
            // the caller passed in.
            errorDesc = "";
            var _ReturnValue = new SqlParameter
            {
                ParameterName = "@ReturnValue",
                SqlDbType = SqlDbType.Int,
                Direction = ParameterDirection.Output
            };
            var _pUserName = new SqlParameter("pUserName", UserName);
            var _pPassword = new SqlParameter("pPassword", Password);
            // InputOutput sends the caller's EmployeeId in and lets the procedure overwrite it.
            // The "out" in the SQL text is what brings the new value back.
            var _pEmployeeId = new SqlParameter
            {
                ParameterName = "@pEmployeeId",
                SqlDbType = SqlDbType.Int,
                Value = EmployeeId,
                Direction = ParameterDirection.InputOutput
            };
            int ReturnValue = 0;
            try
            {
                Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_Employee_Login @pUserName,@pPassword,@pEmployeeId out",
                    _ReturnValue, _pUserName, _pPassword, _pEmployeeId);
                // A non-negative code means the login was accepted; a negative one is looked up
                // for its description below.
                ReturnValue = Convert.ToInt32(_ReturnValue.Value);
                if (ReturnValue >= 0)
                {
                    // Runs before EmployeeId is read, so if it throws, the catch returns -1 and
                    // EmployeeId is left unchanged.
                    SaveChanges();
                    // Convert.ToInt32 throws on DBNull, so a success code without an id from the
                    // procedure ends in the catch with -1.
                    EmployeeId = Convert.ToInt32(_pEmployeeId.Value);
                }
                else
                {
                    GetErrorDescription(ReturnValue, ref errorDesc);
                }
            }
            catch (Exception ex)
            {
                ReturnValue = -1;
                errorDesc = Convert.ToString(ex.Message);
            }
            return ReturnValue;
        }

        /// <summary>
        /// Replaces an employee's password through Sp_EmployeeLoginChange_Edit inside a
        /// transaction. It commits on a non-negative code and rolls back with a looked-up
        /// description otherwise.
        /// </summary>
        public virtual int EmployeeMasterChangePassword_Edit(int EmployeeId, string Password, ref string errorDesc)
        {
            errorDesc = "";
            var _ReturnValue = new SqlParameter
            {
                ParameterName = "@ReturnValue",
                SqlDbType = SqlDbType.Int,
                Direction = ParameterDirection.Output
            };
            var _pEmployeeId = new SqlParameter("pEmployeeId", EmployeeId);
            var _pPassword = new SqlParameter("pPassword", Password);

            // Unlike the login check, this write is wrapped in a transaction, so a negative code
            // undoes whatever the procedure did before returning it.
            using (var trans = Database.BeginTransaction())
            {
                int ReturnValue = 0;
                try
                {
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_EmployeeLoginChange_Edit @pEmployeeId,@pPassword",
                        _ReturnValue, _pEmployeeId, _pPassword);
                    ReturnValue = Convert.ToInt32(_ReturnValue.Value);
                    if (ReturnValue >= 0)
                    {
                        trans.Commit();
                        SaveChanges();
                    }
                    else
                    {
                        trans.Rollback();
                        GetErrorDescription(ReturnValue, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    // Same guard as the other writes: a rollback is attempted only while the
                    // transaction is still open.
                    if (trans.UnderlyingTransaction.Connection != null) trans.Rollback();
                    ReturnValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return ReturnValue;
            }
        }

        
    }
}
