/// <summary>
/// Item of the hosting program, handed on by ItemHandler.
/// </summary>
public class Item
{
}
