/*
 * Checks the states the license Manager reports after Init has or hasn't set up a product. Each
 * test uses its own product name with a new GUID in it, so what one test sets up can't reach
 * another.
 */
using System;
using gallerex.License;
using Xunit;

namespace PocketBackup.Tests
{
	public class LicenseTests
	{
		static string Product()
		{
			return "PocketBackupTest" + Guid.NewGuid().ToString("N");
		}

		[Fact]
		public void NewInstallationRunsItsTestPeriodAndRefusesAWrongKey()
		{
			string product = Product();
			new Init(product, "30", "1", "0");
			Manager manager = new Manager(product, "1", "0");
			Assert.Equal(Manager.States.InTestPeriod, manager.State);
			Assert.Equal(30, manager.DaysRemaining);

			Assert.False(manager.Register("user", "WRONGKEY"));
			Assert.Equal(Manager.States.InvalidKey, manager.State);
			// A failed Register sets only this manager's state to InvalidKey. A new Manager for
			// the same product still reads InTestPeriod.
			Assert.Equal(Manager.States.InTestPeriod, new Manager(product, "1", "0").State);
		}

		[Fact]
		public void TestPeriodOverMeansExpired()
		{
			string product = Product();
			// Passing "-1" where the first test passes "30" gives a Manager in the Expired state.
			new Init(product, "-1", "1", "0");
			Assert.Equal(Manager.States.Expired, new Manager(product, "1", "0").State);
		}

		[Fact]
		public void NoInstallationMeansInstallationError()
		{
			string product = Product();
			// With no Init for this product the state is InstallationError. Deleting the license
			// file named by the product and "V1" after Init brings that state back.
			Assert.Equal(Manager.States.InstallationError, new Manager(product, "1", "0").State);
			new Init(product, "30", "1", "0");
			System.IO.File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/gallerex/" + product + "V1.license");
			Assert.Equal(Manager.States.InstallationError, new Manager(product, "1", "0").State);
		}
	}
}
