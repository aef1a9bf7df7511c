namespace LotteryTick
{
}
