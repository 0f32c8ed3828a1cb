/*
 * Increments a build number stored in a text file: the whole file is read into a shared buffer,
 * the first "name = value;" assignment for the given name has its integer value raised by one, the
 * new number is printed, and the buffer is written back over the same file. ProcessFile runs these
 * three steps in order.
 */
using System;

namespace BuildNumberManager {
	class Processor
	{
		System.Text.StringBuilder buffer_ = new System.Text.StringBuilder(300);

        private void ReadInputFile(string file_name)
        {
            System.IO.StreamReader sr = new System.IO.StreamReader(file_name);
            buffer_.Append(sr.ReadToEnd());
            sr.Close();
        }

        private void WriteOutputFile(string file_name)
        {
            System.IO.StreamWriter sw = new System.IO.StreamWriter(file_name);
            sw.Write(buffer_.ToString());
            sw.Close();
        }

        private void DoIncrement(string var_name)
        {
            // Only the exact text "name = " with single spaces matches, and the first occurrence
            // wins; if none is found the file is rewritten unchanged.
            int index = buffer_.ToString().IndexOf(var_name + " = ");
            if (index == -1)
                return;
            index += (var_name + " = ").Length;
            int value_start = index;

            string txt = buffer_.ToString().Substring(index);

            index = txt.IndexOf(";");
            if (index == -1)
                return;

            txt = txt.Substring(0, index);

            int i = int.Parse(txt);
            i++;
            string new_txt = i.ToString();
            // For "BUILD = 99;" txt is "99" and becomes "100"; the replace is limited to the old
            // value's span, so a longer number still fits.
            buffer_.Replace(txt, new_txt, value_start, txt.Length);
            Console.WriteLine(new_txt);
        }

        public void ProcessFile(string file_name, string var_name)
        {
            ReadInputFile(file_name);
            DoIncrement(var_name);
            WriteOutputFile(file_name);
        }
	}
}
