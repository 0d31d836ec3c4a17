/*
 * Runs vcfs2csv.exe through mono on temporary card folders, then checks its console text and the
 * Export.csv it writes beside itself. One test also checks cls_vcfFile directly. Run starts the
 * process and returns all of its output. Folder builds the input files. The tests delete or read
 * Csv around each run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using VCFs2CSV;
using Xunit;

// Runs vcfs2csv.exe under Mono as its user does. All tests stay in this one class, so that xunit runs
// them one at a time: the program always writes Export.csv beside itself.
public class VCFs2CSVTests
{
	static readonly string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vcfs2csv.exe");
	static readonly string Csv = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Export.csv");

	static string Run(string args)
	{
		// The program path is quoted because it may contain spaces, while args is passed exactly
		// as given.
		var start = new ProcessStartInfo("mono", "\"" + Exe + "\" " + args)
		{ UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
		using (var program = Process.Start(start))
		{
			// Closing input at once means any read of standard input by the program gets end of
			// stream instead of waiting.
			program.StandardInput.Close();
			string output = program.StandardOutput.ReadToEnd() + program.StandardError.ReadToEnd();
			program.WaitForExit();
			return output;
		}
	}

	/// <summary>
	/// Arguments alternate file name then contents, so an odd count throws on the last pair.
	/// </summary>
	static string Folder(params string[] nameThenText)
	{
		string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "my vcf cards");
		Directory.CreateDirectory(folder);
		for (int i = 0; i < nameThenText.Length; i += 2)
			File.WriteAllText(Path.Combine(folder, nameThenText[i]), nameThenText[i + 1]);
		return folder;
	}

	[Fact]
	public void ConvertsEachVcfFileOfAFolderGivenUnquoted()
	{
		string folder = Folder(
			"john.vcf", "BEGIN:VCARD\r\nVERSION:2.1\r\nN;CHARSET=UTF-8:Doe;John;;;\r\nFN;CHARSET=UTF-8:John \"JD\" Doe\r\nEMAIL:john@example.com\r\nEND:VCARD\r\n",
			"jane.vcf", "BEGIN:VCARD\nVERSION:2.1\nN;CHARSET=UTF-8:Roe;Jane;;;\nFN;CHARSET=UTF-8:Jane Roe\nNOTE;CHARSET=UTF-8:\nEND:VCARD\n",
			"notes.txt", "N;CHARSET=UTF-8:not a card");

		// The folder path contains spaces and goes unquoted, so it arrives as several arguments
		// that the program must rejoin.
		string output = Run(folder);

		Assert.Contains("Done. file exported to " + Csv, output);
		// Rows are sorted because file order is not fixed. Each value is quoted with inner quotes
		// doubled and ends with a comma. N parts are joined by spaces, so Doe;John;;; gives "Doe
		// John   ". notes.txt yields no row.
		Assert.Equal(new[] { "\"Doe John   \",\"John \"\"JD\"\" Doe\",\"john@example.com\",", "\"Roe Jane   \",\"Jane Roe\",\"\"," },
			File.ReadAllLines(Csv).OrderBy(row => row));
	}

	[Fact]
	public void NoFolderGivenExportsNothing()
	{
		File.Delete(Csv);

		string output = Run("");

		Assert.Contains("No directory of *.vcf files found.", output);
		Assert.Contains("Example: vcfs2csv.exe c:\\temp\\", output);
		Assert.False(File.Exists(Csv));
	}

	[Fact]
	public void FolderNotFoundExportsNothing()
	{
		File.Delete(Csv);
		string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

		Assert.Contains("Directory " + missing + " not found.", Run(missing));
		Assert.False(File.Exists(Csv));
	}

	[Fact]
	public void ExportThatCannotBeWrittenIsReported()
	{
		File.Delete(Csv);
		// A directory at the export path makes writing the file fail.
		Directory.CreateDirectory(Csv);
		try
		{
			Assert.Contains("Error while exporting to " + Csv, Run(Folder()));
		}
		finally
		{
			Directory.Delete(Csv);
		}
	}

	[Fact]
	public void KeepsPropertyLinesLabelledByTheNameBeforeTheirParametersOrValue()
	{
		string card = Path.Combine(Folder("card.vcf", "BEGIN:VCARD\nVERSION:3.0\nTEL;TYPE=CELL;PREF:+1 555 0100\nFN:John Doe\nEND:VCARD\n"), "card.vcf");

		var file = new cls_vcfFile(card);

		// Each label is the text before the first semicolon or colon.
		Assert.Equal(new[] { "TEL", "FN" }, file.labels);
		Assert.Equal(new[] { "+1 555 0100", "John Doe" }, file.vals);
	}
}
