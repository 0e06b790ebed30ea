namespace RENBEBEX.BOL.Enums
{
	public enum TranslationObjectType
	{
		// an mp5 core object e.g., variable
		CoreObject = 1
	}
}
