// The start: a frame per input line, then what the game shows.
var 游戏 = new 场景();
// Runs one frame per input line until input ends.
for (string 输入; (输入 = Console.ReadLine()) != null;)
{
    Console.WriteLine(游戏.帧(输入));
}
