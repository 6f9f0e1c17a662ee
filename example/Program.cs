using System;

// Lays out the scene, runs its first second, then takes one command a line from standard input
// and prints the screen after each.
csExampleScene tScene = new csExampleScene();
tScene.Frames();
Console.Write(tScene.Screen());
string tLine;
while ((tLine = Console.ReadLine()) != null)
{
    if (tLine.Trim() == "")
        continue;
    Console.WriteLine("> " + tLine);
    string tError = tScene.Command(tLine);
    Console.Write(tError != null ? tError + "\n" : tScene.Screen());
}
