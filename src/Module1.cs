/*
 * Collects every .vcf file in one directory named on the command line, parses each through
 * cls_vcfFile, and writes them all into a single Export.csv in the executable's directory. Main
 * checks the path and builds the parsed array, then ExportToCSV turns each parsed file into one
 * CSV row. Every exit path waits for a key press.
 */
using Microsoft.VisualBasic;
using System;
using Microsoft.VisualBasic.CompilerServices;
using System.Linq;
using System.IO;
using System.Text;

namespace VCFs2CSV
{
	[StandardModule]
	internal sealed class Module1
	{
		private static readonly string ExportFileName = "Export.csv";
		[STAThread]
		public static void Main()
		{
			string[] arguments = Environment.GetCommandLineArgs();
			Console.WriteLine("Thank you for using VCFs2CSV by Dana Brook dana.brook@mail.example.");
			Console.WriteLine();
			// The first element is the executable itself, so a count of one means no directory was
			// given.
			if (Enumerable.LongCount(arguments) == 1L)
			{
				Console.WriteLine("No directory of *.vcf files found.");
				Console.WriteLine();
				Console.WriteLine("Example: vcfs2csv.exe c:\\temp\\");
				Console.WriteLine("Press any key to exit...");
				Console.ReadKey();
				return;
			}
			string DirectoryPath = null;
			// Arguments are joined back with single spaces so an unquoted path containing a space
			// still works, and the trailing space is removed next.
			for (int idx = 1; idx < arguments.Length; idx++)
			{
				DirectoryPath = DirectoryPath + arguments[idx] + " ";
			}
			DirectoryPath = DirectoryPath.Remove(DirectoryPath.Length - 1);
			if (Directory.Exists(DirectoryPath) == false)
			{
				Console.WriteLine("Directory " + DirectoryPath + " not found.");
				Console.WriteLine("Press any key to exit...");
				Console.ReadKey();
				return;
			}
			DirectoryInfo di = new DirectoryInfo(DirectoryPath);
			int count = Enumerable.Count(di.GetFiles("*.vcf"));
			cls_vcfFile[] vcfFiles = new cls_vcfFile[count];
			int i = 0;
			foreach (FileInfo file in di.GetFiles("*.vcf", SearchOption.TopDirectoryOnly))
			{
				vcfFiles[i] = new cls_vcfFile(file.FullName);
				i++;
			}
			if (ExportToCSV(AppDomain.CurrentDomain.BaseDirectory + ExportFileName, vcfFiles) == false)
			{
				Console.WriteLine("Error while exporting to " + AppDomain.CurrentDomain.BaseDirectory + ExportFileName);
			}
			else
			{
				Console.WriteLine("Done. file exported to " + AppDomain.CurrentDomain.BaseDirectory + ExportFileName);
			}
			Console.WriteLine();
			Console.WriteLine("Thank you for using VCFs2CSV by Dana Brook dana.brook@mail.example.");
			Console.WriteLine();
			Console.WriteLine("Press any key to exit...");
			Console.ReadKey();
		}

		public static bool ExportToCSV(string FilePath, cls_vcfFile[] vcfFiles)
		{
			bool result;
			try
			{
				if (File.Exists(FilePath))
				{
					File.Delete(FilePath);
				}
				using (StreamWriter SW = new StreamWriter(File.Create(FilePath), Encoding.Default))
				 {
					// Each file becomes one row with no header, and column n holds the nth kept
					// line of that file.
					for (int fileIdx = 0; fileIdx < vcfFiles.Length; fileIdx++)
					{
						for (int valIdx = 0; valIdx < vcfFiles[fileIdx].labels.Count; valIdx++)
						{
							// Quotes inside a value are doubled and every field, the last
							// included, is followed by a comma; e.g. say "hi" is written as "say
							// ""hi""",.
							SW.Write('"' + vcfFiles[fileIdx].vals[valIdx].Replace("\"", "\"\"") + "\",");
						}
						SW.WriteLine();
					}
					SW.Close();
				}
				result = true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = false;
				ProjectData.ClearProjectError();
			}
			return result;
		}
	}
}
