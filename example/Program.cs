// The host's part: loads the scene named first (Main_Menu when none is), then plays the game from
// the commands read, one a line (see README.md).
using System;

Reader.Play(args.Length > 0 ? args[0] : "Main_Menu", Console.In, Console.Out);
