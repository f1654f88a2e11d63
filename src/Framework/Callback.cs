namespace Veldazo
{
    /// <summary>
    /// Called by a form when it is accepted or cancelled, with what it hands back.
    /// </summary>
    public delegate void Callback(object callbackObject);
}
