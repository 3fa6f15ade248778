/*
 * Tests clsUtilities. GenerateIP must list addresses across a third-octet boundary. FillFromFile
 * must load comma-separated lines into a DataTable and release the file both on success and when a
 * row fails.
 */
using System;
using System.Data;
using System.IO;
using WelnoRel.CALDEMEX.Snmpbrowser;
using Xunit;

public class UtilitiesTests
{
	[Fact]
	public void ListsARangeAcrossAThirdOctet()
	{
		Assert.Equal(new object[] { "10.0.0.252", "10.0.0.253", "10.0.0.254", "10.0.1.1", "10.0.1.2" },
			new clsUtilities().GenerateIP("10.0.0.252", "10.0.1.2").ToArray());
	}

	[Fact]
	public void FillsATableFromACommaSeparatedFile()
	{
		string file = Path.GetTempFileName();
		File.WriteAllLines(file, new[] { "10.0.0.1,public,161", "10.0.0.2,private,16161" });
		DataSet ds = new DataSet();
		DataTable hosts = ds.Tables.Add("hosts");
		hosts.Columns.Add("address");
		hosts.Columns.Add("community");
		hosts.Columns.Add("port");

		DataTable filled = new clsUtilities().FillFromFile(file, ds, hosts);
		File.WriteAllText(file, "");	// refused while a reader holds the file
		File.Delete(file);

		Assert.Equal(2, filled.Rows.Count);
		// Each field becomes one column value in order, and all three are kept as strings.
		Assert.Equal(new object[] { "10.0.0.2", "private", "16161" }, filled.Rows[1].ItemArray);
	}

	[Fact]
	public void ReleasesTheFileWhenARowFails()
	{
		string file = Path.GetTempFileName();
		// Two fields against a single column make the row add throw ArgumentException.
		File.WriteAllText(file, "10.0.0.1,public");
		DataSet ds = new DataSet();
		DataTable hosts = ds.Tables.Add("hosts");
		hosts.Columns.Add("address");

		Assert.Throws<ArgumentException>(() => new clsUtilities().FillFromFile(file, ds, hosts));
		// The file must be writable again even though reading stopped on an exception.
		File.WriteAllText(file, "");
		File.Delete(file);
	}
}
