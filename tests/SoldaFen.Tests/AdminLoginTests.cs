/*
 * Logs in with the seeded admin credentials and checks that a wrong password gives a negative
 * result with the exact error text. It then changes the password, logs in with the new one and
 * expects the same id as before, then sets the password back.
 */
using Xunit;

namespace SoldaFen.Tests
{
    [Collection("service")]
    public class AdminLoginTests
    {
        readonly IAdminLoginServices admin;

        public AdminLoginTests(ServiceFixture service) => admin = service.Client<IAdminLoginServices>();

        [Fact]
        public void SeededAdminLogsInAndChangesPassword()
        {
            int id = 0;
            string error = null;
            Assert.True(admin.AdminLogin("admin", "admin", ref id, ref error) >= 0, error);
            Assert.True(id > 0);

            int wrongId = 0;
            Assert.True(admin.AdminLogin("admin", "wrong", ref wrongId, ref error) < 0);
            Assert.Equal("Invalid user name or password", error);

            Assert.True(admin.AdminChangeLogin(id, "secret", ref error) >= 0, error);
            int again = 0;
            Assert.True(admin.AdminLogin("admin", "secret", ref again, ref error) >= 0, error);
            Assert.Equal(id, again);
            // This restores the seeded password so that later runs against the shared service can
            // log in as admin again.
            admin.AdminChangeLogin(id, "admin", ref error);
        }
    }
}
