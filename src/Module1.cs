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
			long i = checked(unchecked(Enumerable.LongCount(arguments) - 1L));
			for (long idx = 1L; idx <= i; idx = checked(idx + 1L))
			{
				DirectoryPath = (((
					DirectoryPath + arguments[checked((int)idx)] + " ")));
			}
			DirectoryPath = DirectoryPath.Remove(checked((int)unchecked(DirectoryPath.Count() - 1)));
			if (Directory.Exists(DirectoryPath) == false)
			{
				Console.WriteLine("Directory " + DirectoryPath + " not found.");
				Console.WriteLine("Press any key to exit...");
				Console.ReadKey();
				return;
			}
			DirectoryInfo di = new DirectoryInfo(DirectoryPath);
			int count = Enumerable.Count(di.GetFiles("*.vcf"));
			cls_vcfFile[] vcfFiles = new cls_vcfFile[checked(count - 1 + 1)];
			int i2 = 0;
			System.IO.FileInfo[] array = di.GetFiles("*.vcf", SearchOption.TopDirectoryOnly);
			for (int i3 = 0; i3 < array.Length; i3 = checked(i3 + 1))
			{
				System.IO.FileInfo file = array[i3];
				vcfFiles[i2] = new cls_vcfFile((((file)).FullName));
				i2 = checked(i2 + 1);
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
					int idx2 = checked((int)unchecked(vcfFiles.Count() - 1));
					for (int idx1 = 0; idx1 <= idx2; idx1 = checked(idx1 + 1))
					{
						int idx4 = checked((int)unchecked(vcfFiles[idx1].labels.Count - 1));
						for (int idx3 = 0; idx3 <= idx4; idx3 = checked(idx3 + 1))
						{
							SW.Write('"' + vcfFiles[idx1].vals[idx3].Replace("\"", "\"\"") + "\",");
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
