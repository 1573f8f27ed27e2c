// Stand-in for RELOAD_BH.PRG, the Eve device's helper program (RES.JALROVEX_RELOADER_PRG under
// WhiteHorn's program folder). The device is not rebuilt, so this program reaches no server:
//   -sn <address> -sp <port> -a 4       prints [MODEL][VERSION] as read from RELOAD_BH.ini next to it
//   -sn <address> -sp <port> -a 1|2|3   stands for a reload of the Eve services and succeeds
// Every call is appended to RELOAD_BH.log next to it. Exit code 0 on success, 1 when the settings
// can't be read, 2 on wrong arguments.
namespace RELOAD_BH {
	using System;
	using System.Collections.Generic;
	using System.IO;

	public static class Program {
		private const string SETTINGS = "RELOAD_BH.ini";
		private const string LOG = "RELOAD_BH.log";

		public static int Main(string[] args) {
			Dictionary<string, string> opt = new Dictionary<string, string>();
			for(int i = 0; i < args.Length; i++) {
				if(args[i].StartsWith("-")) {
					// A switch without a value (next word missing or another switch) gets "".
					bool hasValue = i + 1 < args.Length && !args[i + 1].StartsWith("-");
					opt[args[i].ToLower()] = hasValue ? args[++i] : "";
				}
			}
			string server, port, action;
			opt.TryGetValue("-sn", out server);
			opt.TryGetValue("-sp", out port);
			opt.TryGetValue("-a", out action);
			if(string.IsNullOrEmpty(server) || action == null || action.Length != 1 || action[0] < '1' || action[0] > '4') {
				Console.Error.WriteLine("usage: -sn <address> -sp <port> -a <1|2|3|4>");
				return 2;
			}
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			try {
				File.AppendAllText(Path.Combine(dir, LOG), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + string.Join(" ", args) + Environment.NewLine);
			} catch { }

			if(action != "4") {
				Console.WriteLine("Eve services reload " + action + " at " + server + ":" + port);
				return 0;
			}

			string model = null, version = null;
			try {
				foreach(string line in File.ReadAllLines(Path.Combine(dir, SETTINGS))) {
					int eq = line.IndexOf('=');
					if(line.TrimStart().StartsWith(";") || eq == -1) { continue; }
					string key = line.Substring(0, eq).Trim().ToUpper();
					if(key == "MODEL") { model = line.Substring(eq + 1).Trim(); }
					if(key == "VERSION") { version = line.Substring(eq + 1).Trim(); }
				}
			} catch(Exception e) {
				Console.Error.WriteLine(e.Message);
				return 1;
			}
			if(string.IsNullOrEmpty(model) || string.IsNullOrEmpty(version)) {
				Console.Error.WriteLine(SETTINGS + ": MODEL and VERSION are needed");
				return 1;
			}
			Console.Write("[" + model + "][" + version + "]");
			return 0;
		}
	}
}
