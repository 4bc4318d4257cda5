namespace SinkMyShips
{
}
