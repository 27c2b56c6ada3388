/*
 * Tests DataFileStore's saved URL history and LicenseValidator's trial and registration handling.
 * Each test starts with an empty data folder. LicenseStatus is read as -1 for a running trial and
 * as -2 for an expired or unreadable record. Sharing the "LocalApplicationData" collection keeps
 * xUnit from running these alongside SiteTests, which also changes XDG_DATA_HOME.
 */
using System;
using System.IO;
using System.Reflection;
using Common;
using Xunit;

namespace SPGroupTools.Tests {
	/// <summary>
	/// DataFileStore and LicenseValidator, with LocalApplicationData in a temporary folder.
	/// </summary>
	[Collection("LocalApplicationData")]
	public class LicenseAndDataFileTests {
		/// <summary>
		/// A new GUID folder for each test means no saved URL or licence record from one test
		/// reaches the next.
		/// </summary>
		public LicenseAndDataFileTests() {
			// Mono reads LocalApplicationData from XDG_DATA_HOME.
			string folder = Path.Combine(Path.GetTempPath(), "SPGroupTools.Tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(folder, "share"));
		}

		[Fact]
		public void SavedUrlComesBackWithItsLogin() {
			DataFileStore store = new DataFileStore();
			Assert.Null(store.LoadUrlHistory());

			Assert.True(store.SaveUrlEntry(new SavedConnection("http://sharepoint/sites/TeamSite/", @"CONTOSO\sato")));

			SavedConnection saved = Assert.Single(store.LoadUrlHistory());
			Assert.Equal("http://sharepoint/sites/TeamSite/", saved.Url);
			Assert.Equal(@"CONTOSO\sato", saved.Login);
		}

		[Fact]
		public void FirstStartWritesTrialRecordAndSecondStartReadsIt() {
			DataFileStore store = new DataFileStore();

			// The first validator finds no record and writes one, and the second must read that
			// same record back without rewriting it.
			Assert.Equal(-1, new LicenseValidator(store).LicenseStatus);
			string[] record = store.LoadLocalLicense();
			Assert.NotNull(record);

			Assert.Equal(-1, new LicenseValidator(store).LicenseStatus);
			Assert.Equal(record, store.LoadLocalLicense());
		}

		[Fact]
		public void TrialSavedThirtyOneDaysAgoIsOver() {
			DataFileStore store = new DataFileStore();
			LicenseValidator validator = new LicenseValidator(store);
			Type type = typeof(LicenseValidator);
			BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
			// Private CreateDesKey is called by reflection with the validator's own private key
			// fields, so the test can encrypt a record that the validator will accept as its own.
			char[] key = (char[])type.GetMethod("CreateDesKey", flags).Invoke(validator, new object[] {
				type.GetField("KEY_DES", flags).GetValue(validator), type.GetField("KEY_DES_HASH_BYTES", flags).GetValue(validator) });
			// Tab-separated fields follow the order type, status, machine, user, then the UTC save
			// time in sortable "s" form; 31 days back is past the trial, so the status read is -2.
			string text = "Trial\t-2\t" + Environment.MachineName + "\t" + Environment.UserName + "\t" + DateTime.UtcNow.AddDays(-31).ToString("s");
			store.SaveLocalLicense(DesEncryptor.Encrypt(text, key));

			Assert.Equal(-2, new LicenseValidator(store).LicenseStatus);
		}

		[Fact]
		public void UnreadableRecordIsRefused() {
			DataFileStore store = new DataFileStore();
			store.SaveLocalLicense("not a licence record");

			Assert.Equal(-2, new LicenseValidator(store).LicenseStatus);
		}

		[Fact]
		public void WrongKeyIsNotRegistered() {
			DataFileStore store = new DataFileStore();
			LicenseValidator validator = new LicenseValidator(store);

			// A refused key changes nothing: the status stays -1 in this validator and in the
			// stored record that a new validator reads.
			Assert.False(validator.TryRegister("0123-4567-89AB-CDEF"));
			Assert.Equal(-1, validator.LicenseStatus);
			Assert.Equal(-1, new LicenseValidator(store).LicenseStatus);
		}
	}
}
