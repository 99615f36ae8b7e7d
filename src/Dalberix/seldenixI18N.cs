using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalberix {
	/// <summary>
	/// A text of the framework's table, named by its key; the prefix names the table (only the
	/// common one exists).
	/// </summary>
	public class seldenixI18N_String {
		public string m_Prefix;
		public string m_Key;
		public int m_Number;

		public seldenixI18N_String(string prefix, string key, int n = -1) {
			m_Prefix = prefix;
			m_Key = key;
			m_Number = n;
		}
	}

	/// <summary>
	/// The framework's own texts (popup buttons and purchase messages), in the current language,
	/// which starts as the system language.
	/// </summary>
	public static class seldenixI18N {
		public const string kCommonPrefix = "COMMON";

		static eSELDENIX_LANGUAGE s_Language = GetSystemLanguage();
		static Action<eSELDENIX_LANGUAGE> s_OnLanguageChanged;

		/// <summary>
		/// Texts in eSELDENIX_LANGUAGE order FR, EN, DE, ES, IT, PT, NL; other languages read English.
		/// </summary>
		static readonly Dictionary<string, string[]> s_Texts = new Dictionary<string, string[]> {
			{ "COMMON_OK", new string[] { "OK", "OK", "OK", "OK", "OK", "OK", "OK" } },
			{ "COMMON_NO", new string[] { "Non", "No", "Nein", "No", "No", "Não", "Nee" } },
			{ "COMMON_CANCEL", new string[] { "Annuler", "Cancel", "Abbrechen", "Cancelar", "Annulla", "Cancelar", "Annuleren" } },
			{ "INAPP_MSG_STORE_FAILED", new string[] {
				"La boutique n'a pas pu terminer l'opération. Réessaie plus tard.",
				"The store could not complete the operation. Please try again later.",
				"Der Store konnte den Vorgang nicht abschließen. Versuche es später noch einmal.",
				"La tienda no ha podido completar la operación. Inténtalo más tarde.",
				"Lo store non ha potuto completare l'operazione. Riprova più tardi.",
				"A loja não conseguiu concluir a operação. Tenta mais tarde.",
				"De winkel kon de handeling niet voltooien. Probeer het later opnieuw." } },
			{ "INAPP_MSG_SUCCES_BUY", new string[] {
				"Merci pour ton achat !",
				"Thank you for your purchase!",
				"Vielen Dank für deinen Kauf!",
				"¡Gracias por tu compra!",
				"Grazie per il tuo acquisto!",
				"Obrigado pela tua compra!",
				"Bedankt voor je aankoop!" } },
			{ "INAPP_MSG_SUCCES_RESTORE", new string[] {
				"Tes achats ont été restaurés.",
				"Your purchases have been restored.",
				"Deine Käufe wurden wiederhergestellt.",
				"Tus compras se han restaurado.",
				"I tuoi acquisti sono stati ripristinati.",
				"As tuas compras foram restauradas.",
				"Je aankopen zijn hersteld." } },
		};

		static eSELDENIX_LANGUAGE GetSystemLanguage() {
			switch ( Application.systemLanguage ) {
				case SystemLanguage.French:     return eSELDENIX_LANGUAGE.FR;
				case SystemLanguage.German:     return eSELDENIX_LANGUAGE.DE;
				case SystemLanguage.Spanish:    return eSELDENIX_LANGUAGE.ES;
				case SystemLanguage.Italian:    return eSELDENIX_LANGUAGE.IT;
				case SystemLanguage.Portuguese: return eSELDENIX_LANGUAGE.PT;
				case SystemLanguage.Dutch:      return eSELDENIX_LANGUAGE.NL;
			}
			return eSELDENIX_LANGUAGE.EN;
		}

		/// <summary>
		/// An unknown key reads as the key itself.
		/// </summary>
		public static string GetStringWithKey(ref seldenixI18N_String str) {
			string[] texts;
			if ( ! s_Texts.TryGetValue(str.m_Key, out texts) ) { return str.m_Key; }
			int i = (int)s_Language;
			if ( i < 0 || i >= texts.Length ) { i = (int)eSELDENIX_LANGUAGE.EN; }
			return texts[i];
		}

		public static void SetLanguage(eSELDENIX_LANGUAGE lang) {
			s_Language = lang;
			if ( s_OnLanguageChanged != null ) { s_OnLanguageChanged(lang); }
		}

		public static void RegisterToLanguageChangedEvent(Action<eSELDENIX_LANGUAGE> onChanged) {
			s_OnLanguageChanged += onChanged;
		}
	}
}
