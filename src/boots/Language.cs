// The language views import this namespace; what they use of the language lives in boots.Lang and
// LanguageEvents, so it holds nothing of its own.
namespace Language
{
}
