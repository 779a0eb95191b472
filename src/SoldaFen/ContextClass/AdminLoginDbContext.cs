/*
 * Wraps the admin login table in an Entity Framework context that calls SQL Server stored
 * procedures directly instead of running LINQ queries. Admin_Login checks a user name and password
 * and gets back the admin id. AdminChangeMaster_Edit changes the password inside a transaction.
 * Both methods use one return convention: a value of zero or more means success. A negative value
 * is an error number, which GetErrorDescription turns into text through spErrors_GetErrorDesc, and
 * -1 is also returned when an exception occurs, with its message as the description.
 */
using LORVENEXClassLibrary;
using System;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;

namespace SoldaFen.ContextClass
{
    public class AdminLoginDbContext : DbContext
    {
        /// <summary>
        /// Setting the initializer to null keeps Entity Framework from creating or checking the
        /// schema. If the named connection string is missing from the configuration, the indexer
        /// returns null and construction throws.
        /// </summary>
        public AdminLoginDbContext()
        {
            System.Data.Entity.Database.SetInitializer<AdminLoginDbContext>(null);
            this.Database.Connection.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }

        public DbSet<AdminLogin> User { get; set; }

        #region  " Unmapped Stored Procedures "

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Maps inserts, updates and deletes on AdminLogin entities to stored procedures by
            // Entity Framework convention. It affects only changes saved through the User set, not
            // the explicit procedure calls below.
            modelBuilder.Entity<AdminLogin>().MapToStoredProcedures();
        }

        #endregion

        #region  Common procedures

        /// <summary>
        /// Looks up the text for a negative return code. The output parameter is sized to 200
        /// characters, so longer descriptions arrive truncated.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            System.Data.SqlClient.SqlParameter obj_ErrorNo = new System.Data.SqlClient.SqlParameter("pErrorNo", ErrorNo);
            System.Data.SqlClient.SqlParameter obj_ErrorDesc = new System.Data.SqlClient.SqlParameter("pErrorDesc", System.Data.SqlDbType.VarChar, 200);
            obj_ErrorDesc.Direction = ParameterDirection.Output;
            obj_ErrorDesc.Value = "";

            this.Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", obj_ErrorNo, obj_ErrorDesc);

            ErrorDesc = Convert.ToString(obj_ErrorDesc.Value);
        }

        #endregion

        /// <summary>
        /// Runs without a transaction, unlike the edit method. Admin_Id is sent in and also read
        /// back, but the caller's variable is overwritten only when the return value is zero or
        /// more, so a failed login leaves it unchanged.
        /// </summary>
        public virtual int Admin_Login(string UserName, string Password, ref int Admin_Id, ref string errorDesc)
        {
            errorDesc = "";

            SqlParameter obj_AdminLoginInout = new SqlParameter("@ReturnValue", SqlDbType.Int);
            obj_AdminLoginInout.Direction = ParameterDirection.Output;
            var parameterForLorvenexSP_UserName = new SqlParameter("pUserName", UserName);
            var parameterForLorvenexSP_Password = new SqlParameter("pPassword", Password);
            var parameterForLorvenexSP_Admin_Id = new SqlParameter("pAdmin_Id", Admin_Id);
            parameterForLorvenexSP_Admin_Id.Direction = ParameterDirection.InputOutput;

            int retValue = 0;
            try
            {
                this.Database.ExecuteSqlCommand(
                "Exec @ReturnValue = Sp_Admin_Login " +
                "@pUserName,@pPassword,@pAdmin_Id out"
               , obj_AdminLoginInout, parameterForLorvenexSP_UserName, parameterForLorvenexSP_Password, parameterForLorvenexSP_Admin_Id);

                retValue = Convert.ToInt32(obj_AdminLoginInout.Value);
                if (retValue >= 0)
                {
                    this.SaveChanges();
                    Admin_Id = Convert.ToInt32(parameterForLorvenexSP_Admin_Id.Value);
                    UserName = Convert.ToString(parameterForLorvenexSP_UserName.Value);
                }
                else
                {
                    GetErrorDescription(retValue, ref errorDesc);
                }

            }
            catch (Exception ex)
            {
                retValue = -1;
                errorDesc = Convert.ToString(ex.Message);

            }

            return retValue;
        }

        /// <summary>
        /// Commits when the procedure returns zero or more, otherwise rolls back and fills
        /// errorDesc from the error table.
        /// </summary>
        public virtual int AdminChangeMaster_Edit(int Admin_Id, string Password, ref string errorDesc)
        {
            errorDesc = "";

            SqlParameter obj_AdminChangeInout = new SqlParameter("@ReturnValue", SqlDbType.Int);
            obj_AdminChangeInout.Direction = ParameterDirection.Output;

            var parameterForLorvenexSP_Admin_Id = new SqlParameter("pAdmin_Id", Admin_Id);
            var parameterForLorvenexSP_Password = new SqlParameter("pPassword", Password);

            using (DbContextTransaction dbContextTransaction = this.Database.BeginTransaction())
            {
                int retValue = 0;
                try
                {

                    this.Database.ExecuteSqlCommand(
                    "Exec @ReturnValue = Sp_AdminLoginChange_Edit " +
                    "@pAdmin_Id,@pPassword"
                   , obj_AdminChangeInout, parameterForLorvenexSP_Admin_Id, parameterForLorvenexSP_Password);

                    retValue = Convert.ToInt32(obj_AdminChangeInout.Value);

                    if (retValue >= 0)
                    {
                        dbContextTransaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        dbContextTransaction.Rollback();
                        GetErrorDescription(retValue, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    retValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                return retValue;
            }

        }
    }
}
