/// <summary>
/// Has no explicit values, so Exception is 0 and Disconnect is 1.
/// </summary>
public enum DisType {
    Exception,
    Disconnect
}
