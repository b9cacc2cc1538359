/// <summary>
/// Keys of CurrentDataHub.charaSkinNowDic, in the PCManager charaSkinType order: 0 hair, 1 cap,
/// 2 eye, 3 face, 4 back hair, 5 body, 6 foot A, 7 foot B. Each name is the renderer it dresses.
/// </summary>
public enum CharaSkinType
{
    Head0 = 0, Head1 = 1, Mask = 2, Glasses = 3, Helmet = 4, Shoe = 5, BodyBack = 6, BodyRear = 7
}
