/// <summary>
/// Declares an empty class with no members and no declared base class.
/// </summary>
public class SSController {
}
