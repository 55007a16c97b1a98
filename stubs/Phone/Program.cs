// Starts the app on the stand-in phone and reads one command a line until the input ends.
var screen = Phone.Screen.Start();
string line;
while ((line = System.Console.ReadLine()) != null)
    screen.Run(line);
