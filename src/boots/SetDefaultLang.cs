using UnityEngine;

/// <summary>
/// Required on every language display view. The default language itself is the one
/// LanguageEvents.usingLang starts with, so this component only marks the object.
/// </summary>
public class SetDefaultLang : MonoBehaviour
{
}
