// Starts at the scene named on the command line and reads a user's commands, one a line.
using System;
using UnityEngine;

Scenes.Load(args.Length > 0 ? args[0] : "1_Main");
string line;
while(!Host.quit && (line = Console.ReadLine()) != null){
	string[] words = line.Trim().Split(' ', 2);
	string rest = words.Length > 1 ? words[1] : "";
	switch(words[0]){
	case "tap":
		if(!Scenes.Tap(rest)) Console.WriteLine("no active button " + rest);
		break;
	case "type":
		Scenes.Type(rest);
		break;
	case "gallery":
		Scenes.Gallery(rest);
		break;
	case "wait":
		Host.Run(float.Parse(rest));
		break;
	case "show":
		Scenes.Show();
		break;
	case "quit":
		Host.quit = true;
		break;
	case "":
		break;
	default:
		Console.WriteLine("commands: tap NAME, type TEXT, gallery FILE, wait SECONDS, show, quit");
		break;
	}
}
