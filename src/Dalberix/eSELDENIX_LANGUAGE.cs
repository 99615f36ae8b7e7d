/*
 * Language codes; UNDEFINED is -1, so FR starts at 0 and ZH_HANT is 11.
 */
using System.Runtime.CompilerServices;

namespace Dalberix
{
	public enum eSELDENIX_LANGUAGE
	{
		UNDEFINED = -1,
		FR,
		EN,
		DE,
		ES,
		IT,
		PT,
		NL,
		RU,
		TR,
		JA,
		ZH,
		ZH_HANT
	}
}
