/*
 * Looks up six pressure calibration coefficients for one instrument serial number in text files
 * named "pressure.*". GetCoefficientsFromFolder walks the matching files in descending name order
 * and calls GetCoefficientsFromFile on each until one reports a match or a duplicate. A duplicate
 * counts as success only after the user confirms it in a message box. GetCoefficientsFromFile
 * skips everything up to a line containing ":START", then normalises each later line with
 * StripWhitespace and reads eight-chunk lines as serial-number-plus-coefficient records. The out
 * parameters carry the values back and are zero when nothing matched.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Infragistics.Win.UltraWinGrid;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.FileIO;
namespace GARVOVAN.Profile.Utilities.Controls
{
    /// <summary>
    /// Holds no state; each call works only on its arguments and the files it reads.
    /// </summary>
    class PressureHelper
    {
        public PressureHelper() {
        }
        /// <summary>
        /// Retrieve the array of pressure calibration coefficients from the source folder.
        /// Gets the files in the folder.              
        /// Sorts and reverses the list so the newest ones come first.
        /// Read the coeffients until the right one is found.
        /// Return if found or if there was a duplicate found.
        /// </summary>
        /// <param name="sourceFolder"></param>
        /// <param name="serialNumber"></param>
        /// <param name="A1"></param>
        /// <param name="A2"></param>
        /// <param name="B1"></param>
        /// <param name="B2"></param>
        /// <param name="C1"></param>
        /// <param name="C2"></param>
        /// <returns>The array of coefficients from a pressure .xi file for the instrument serial number</returns>
        public bool GetCoefficientsFromFolder(string sourceFolder, int serialNumber, 
            out float A1, out float A2, out float B1, out float B2, out float C1, out float C2)
        {
            bool result = false;

            // The out values must be assigned before any return, including when the folder has no
            // matching files.
            A1 = 0.0F;
            A2 = 0.0F;
            B1 = 0.0F;
            B2 = 0.0F;
            C1 = 0.0F;
            C2 = 0.0F;

            // Only the folder itself is searched, not its subfolders; a missing or invalid folder
            // makes this call throw.
            string[] files = Directory.GetFiles(sourceFolder, "pressure.*");

            if (files.Length != 0)
            {
                // Sorting then reversing gives descending name order, so pressure.002 is read
                // before pressure.001, and the last-sorting file wins when several hold the serial
                // number.
                Array.Sort(files);
                Array.Reverse(files);

                for (int i = 0; i < files.Length; i++)
                {
                    string file = files[i];


                    // Each call zeroes the out values first, so if every file returns NotFound or
                    // FileError they end at zero and result stays false.
                    CoefficientResult coefficientResult = 
                        this.GetCoefficientsFromFile(file, serialNumber, out A1, out A2, out B1, out B2, out C1, out C2);

                    if (coefficientResult == CoefficientResult.Found)
                    {
                        result = true;
                        break;
                    }
                    else if(coefficientResult == CoefficientResult.Duplicate)
                    {
                        // Both buttons stop the search. The out values already hold the first
                        // matching line of this file, so Cancel changes only the returned flag,
                        // not the values.
                        DialogResult answer = MessageBox.Show("Qstart has detected duplicate coefficient values for your pressure sensor and will use the first instance of the values.", "Qstart", MessageBoxButtons.OKCancel);
                       
                        if (answer == DialogResult.OK)
                        {
                            result = true;
                            break;
                        }
                        else
                        {
                            result = false;
                            break;
                        }
                    }
                }
            }

            return result;
        }
        
	
		/// <summary>
        /// Retrieve the input array of pressure calibration coefficients from the source folder.
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="serialNumber"></param>
		/// <param name="A1"></param>
		/// <param name="A2"></param>
		/// <param name="B1"></param>
		/// <param name="B2"></param>
		/// <param name="C1"></param>
		/// <param name="C2"></param>
		/// <returns>
		/// an array of coefficients from a pressure .xi file for the instrument serial number
		/// </returns>
        public CoefficientResult GetCoefficientsFromFile(string filename, int serialnumber, 
            out float A1, out float A2, out float B1, out float B2, out float C1, out float C2)
        {            
            // NotFound is kept when the file exists but no record after the start marker matches
            // the serial number.
            CoefficientResult cr = CoefficientResult.NotFound;
            
            A1 = 0.0F;
            A2 = 0.0F;
            B1 = 0.0F;
            B2 = 0.0F;
            C1 = 0.0F;
            C2 = 0.0F;

            try
            {
                if (File.Exists(filename) == true)
                {
                    using (StreamReader sr = new StreamReader(filename))
                    {
                        string line = null;
                        
                        bool duplicateFlag = false;
                        // Lines up to and including the first one containing ":START" are header
                        // and are never parsed as records.
                        bool startFlag = false;
                        
                        while ((line = sr.ReadLine()) != null)
                        {
                            if (startFlag == false)
                            {
                                if(line.Contains(":START"))
                                {
                                    startFlag = true;
                                }
                            }
                            else
                            {
                                // See login here http://stackoverflow.com/questions/5581353/replacing-multiple-spaces-with-a-single-space
                                line = StripWhitespace(line);
                                // StripWhitespace returns null for an empty or all-whitespace
                                // line, so those lines are skipped here.
                                if (line != null)
                                {
                                    string[] chunks = line.Split(' ');
                                    // After normalising, eight chunks means a serial field, six
                                    // coefficients and one more chunk. That last chunk may be the
                                    // empty string left by a single trailing space. Only chunks 0
                                    // to 6 are read.
                                    if (chunks.Length == 8)
                                    {
                                        string snum = null;
                                        // Keeps only the digits of the first chunk, so "SN1234"
                                        // yields 1234. A chunk with no digits leaves snum null,
                                        // which Convert.ToInt32 turns into 0.
                                        for (int iLoop = 0; iLoop < chunks[0].Length; iLoop++)
                                        {
                                            if (Char.IsDigit(chunks[0][iLoop]))
                                                snum = snum + chunks[0][iLoop].ToString();
                                        }
                                        if(Convert.ToInt32(snum) == serialnumber) 
                                        {
                                            // The first matching record supplies the values. Any
                                            // later match in the same file only switches the
                                            // result to Duplicate, and scanning continues to the
                                            // end.
                                            if (duplicateFlag == false)
                                            {
                                                // Convert.ToSingle parses with the current culture
                                                // and throws FormatException on non-numeric text,
                                                // which escapes through the rethrow below.
                                                A1 = Convert.ToSingle(chunks[1]);
                                                A2 = Convert.ToSingle(chunks[2]);
                                                B1 = Convert.ToSingle(chunks[3]);
                                                B2 = Convert.ToSingle(chunks[4]);
                                                C1 = Convert.ToSingle(chunks[5]);
                                                C2 = Convert.ToSingle(chunks[6]);

                                                cr = CoefficientResult.Found;
                                                duplicateFlag = true;
                                            }
                                            else
                                            {
                                                cr = CoefficientResult.Duplicate;
                                            }                                    
                                        } 
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A missing file is reported rather than thrown, and the folder loop then
                    // moves on to the next file.
                    cr = CoefficientResult.FileError;
                }
            }
            catch
            {
                // Rethrows with the original stack, so read and parse errors reach the caller
                // unchanged.
                throw;
            }

            return cr;
        }

    /// <summary>
    /// See login here http://stackoverflow.com/questions/5581353/replacing-multiple-spaces-with-a-single-space
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
        private string StripWhitespace(string str)
        {
            // Starting from null means a line with no non-whitespace characters returns null
            // rather than an empty string.
            string ret = null;
            // b is true right after a non-whitespace character. Only the first whitespace of a run
            // therefore emits a space, and leading whitespace emits none.
            bool b = false;

            string line = str;

            for (int iLoop = 0; iLoop < line.Length; iLoop++)
            {
                char c = line[iLoop];
                if (Char.IsWhiteSpace(c))
                {
                    if (b == true)
                    {
                        // For example "  12   3.4 " becomes "12 3.4 ": the leading spaces are
                        // dropped, the inner run is collapsed, and the trailing run is reduced to
                        // one space.
                        ret = ret + " ";
                        b = false;
                    }
                    else
                    {
                        //do nothing
                    }
                }
                else
                {
                    ret = ret + c.ToString();
                    b = true;
                }
            }

            return ret;
        }
    }
}
