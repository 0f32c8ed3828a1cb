/*
 * Console entry point that takes a file path and a variable name and runs the increment, returning
 * exit code 0 on success and 1 for a missing file or any exception.
 */
using System;

namespace BuildNumberManager {
	class Program
	{
		public string sourceFileName = "";
		public string varName = "";

		public int RunApp()
		{
			if (!System.IO.File.Exists(this.sourceFileName))
			{
				Console.WriteLine("ERROR> Source file '{0}' does not exists.", this.sourceFileName);
				return 1;
			}

			Processor processor = new Processor();
			processor.ProcessFile(this.sourceFileName, this.varName);
			return 0;
		}

		static int Main(string[] args)
		{
			Program app = new Program();
			try
			{
				// With fewer than two arguments it exits with 1 and prints nothing.
				if (args.Length < 2)
					return 1;

				app.sourceFileName	= args[0];
				app.varName			= args[1];

				return app.RunApp();
			}
			catch (Exception ex)
			{
				Console.WriteLine("EXCEPTION> " + ex.ToString());
				return 1;
			}
		}
	}
}
