/*
 * Reads one vCard text file line by line into two parallel lists, labels and vals, which Module1
 * writes as one CSV row. convertLine picks the lines to keep, getLabel takes the text before the
 * first ';' or ':', and getVal takes the text after the first ':'.
 */
using Microsoft.VisualBasic;
using System;
using Microsoft.VisualBasic.CompilerServices;
using System.Linq;
using System.IO;

namespace VCFs2CSV
{
	public class cls_vcfFile
	{
		private readonly string VCFSPACE;
		private readonly string VCFSEPERATOR;
		public System.Collections.Generic.List<string> labels;
		public System.Collections.Generic.List<string> vals;
		public cls_vcfFile(string fPath)
		{
			VCFSPACE = ";";
			VCFSEPERATOR = ":";
			this.labels = new System.Collections.Generic.List<string>();
			this.vals = new System.Collections.Generic.List<string>();
			StreamReader sr = new StreamReader(fPath);
			string line;
			while (!(sr.Peek() == -1))
			{
				line = sr.ReadLine();
				convertLine(line);
			}
			sr.Close();
		}
		private void convertLine(string line)
		{
			// A line is kept if it contains ';', or if it has ':' and its label is not BEGIN,
			// VERSION or END; e.g. TEL;HOME:x is kept, VERSION:3.0 and blank lines are dropped.
			if (vcfSpaceInLine(line) == false && (line.Contains(VCFSEPERATOR) == false || new[] { "BEGIN", "VERSION", "END" }.Contains(getLabel(line))))
				return;
			labels.Add(getLabel(line));
			vals.Add(getVal(line));
		}
		private bool vcfSpaceInLine(string line)
		{
			for (int i = 0; i < line.Length; i++)
			{
				if (Operators.CompareString(Conversions.ToString(line[i]), VCFSPACE, false) == 0)
					return true;
			}
			return false;
		}
		private string getLabel(string line)
		{
			string word = null;
			for (int i = 0; i < line.Length; i++)
			{
				if (Operators.CompareString(Conversions.ToString(line[i]), VCFSPACE, false) == 0 || Operators.CompareString(Conversions.ToString(line[i]), VCFSEPERATOR, false) == 0)
					break;
				word += Conversions.ToString(line[i]);
			}
			return word;
		}
		private string getVal(string line)
		{
			string word = "";
			int i = 0;
			while (i < line.Length)
			{
				if (Operators.CompareString(Conversions.ToString(line[i]), VCFSEPERATOR, false) == 0)
					break;
				i++;
			}
			// Steps past the ':'; with no ':' i becomes Length+1 and the value is empty. Later ';'
			// become spaces, so N:Doe;Ann;; gives "Doe Ann  ".
			i++;
			for (; i < line.Length; i++)
			{
				if (Operators.CompareString(Conversions.ToString(line[i]), VCFSPACE, false) == 0)
				{
					word = word + " ";
					continue;
				}
				word = word + Conversions.ToString(line[i]);
			}
			return word;
		}
	}
}
