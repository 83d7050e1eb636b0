/// <summary>
/// A generic callback that takes one value of type T and returns nothing.
/// </summary>
public delegate void CallbackNoRet<T>(T t);
