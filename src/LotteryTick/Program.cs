using Sunny.DB;

namespace LotteryTick
{
    class Program
    {
        static void Main(string[] args)
        {
        }
    }
}
