/*
 * Runs each input line as a player command until quit or input ends.
 */
using UnityEngine;

Player.Start();
string line;
while (!Engine.quit && (line = System.Console.ReadLine()) != null)
{
	Player.Run(line);
}
