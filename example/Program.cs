// 启动:搭好场景,按标准输入的每一行运行帧,到输入结束或退出游戏为止
string 行;
场景.构建方法();
// An empty loop body is enough, because each call runs its own frames and reports quitting.
while ((行 = System.Console.ReadLine()) != null && !场景.输入行方法(行))
{
}
