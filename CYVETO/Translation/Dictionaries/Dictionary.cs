/*
 * Keeps one static message table per language, each mapping a text key to a message, label or
 * format pattern, and hands one of them to callers through GetDictionary. The language comes from
 * cPrekladAplikace.GetLanguageFormSessionID applied to the caller's sId, and its CZ and EN values
 * select cz_dictionary and en_dictionary. Every lookup class in the Errors, MELTARIA and
 * PrevodniTabulka namespaces shown here calls GetDictionary first and then indexes the result with
 * one fixed key, so each key they use has to exist in every table that can be returned. Both
 * tables are filled once, when the class is first touched, and are then shared by all callers.
 */
namespace CYVETO.Translation.Dictionaries
{
    using System.Collections.Generic;

    using CYVETO.MileRio;

    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly even though the
    /// public lookup classes call it. Inside this class Dictionary&lt;string, string&gt; still
    /// means the generic collection, because C# matches type names by their number of type
    /// arguments and this class has none; the other files tell this class (plain Dictionary) and
    /// the collection (Dictionary&lt;string, string&gt;) apart in the same way.
    /// </summary>
    class Dictionary
    {
        /// <summary>
        /// Czech table. Keys are matched with the default string comparer, which is ordinal and
        /// case-sensitive, so a caller's key must match character for character. The collection
        /// initializer calls Add for each entry, so a duplicated key throws ArgumentException
        /// during static initialization, and that surfaces as a TypeInitializationException on the
        /// first use of the class. Values holding {0} or {1} are format patterns:
        /// ApprovalCountMismatch is filled by string.Format with two arguments, so its translation
        /// must not use an index above {1} or string.Format throws FormatException.
        /// </summary>
        private static Dictionary<string, string> cz_dictionary = new Dictionary<string, string>()
        {
            { "AnswerId_WasntSent", "Chybí id odpovědi" },
            { "ApprovalCountMismatch", "Počet zaslaných schvalování {0} nesedí s početem v DB {1}" },
			{ "Attachment_AttachmentFileIsEmpty", "Chybí soubor přílohy" },
            { "Category_NameMissing", "Jméno kategorie musí být zadáno."},
            { "Category_NameNotUnique", "Zadané jméno kategorie již existuje. Jméno kategorie musí být unikátní." },
            { "Category_NotFound", "Kategorie nenalezena" },
			{ "cCATContribution_type_EntryRequest", "EntryRequest" },
			{ "cCATContribution_type_Moderated", "Moderated" },
			{ "cCATContribution_type_Normal", "Normal" },
			{ "cCATContribution_type_Replace", "Replace" },
			{ "cCATContribution_type_Silent", "Slient" },
			{ "cCATContribution_type_Topic", "Toppic" },
			{ "cCATConversation_state_Active", "Active" },
			{ "cCATConversation_state_Closed", "Closed" },
			{ "cCATConversation_state_Invisible", "Invisible" },
			{ "cCATConversation_state_Stopped", "Stopped" },
			{ "cCATConversation_type_Chat_invited", "Chat invited" },
			{ "cCATConversation_type_Chat_knock_required", "Chat knock required" },
			{ "cCATConversation_type_Chat_public", "Chat public" },
			{ "cCATConversation_type_Chat_system_room", "Chat system room" },
			{ "cCATConversation_type_Public_discussion", "Public discussion" },
			{ "cCATConversationChatUserIdentNickNamePrefix", "Uživatel_" },
			{ "cCATRole_name_Admin", "Admin" },
			{ "cCATRole_name_Moderator", "Moderator" },
			{ "cCATRole_name_Respondent", "Respondent" },
            { "Contribution_TopicMissing", "Chybí téma konverzace" },
            { "Contribution_TypeMissing", "Chybí typ příspěvku" },
            { "Contribution_TypeNotFound", "Nenalezen příslušný typ příspěvku" },
            { "Conversation_KnockApprovalUndefinedState", "Schvalování vstupu do místnosti je v nedefinovaném stavu" },
            { "Conversation_KnockRequiredRoom", "Místnost vyžaduje klepání" },
            { "Conversation_KnockToRoomAlreadyAccepted", "Klepání do místnosti bylo již schváleno" },
            { "Conversation_KnockToRoomCancelled", "Klepání do místnosti zamítnuto" },
            { "Conversation_KnockToRoomNotAllowed", "Tento typ místnosti nepodporuje klepání" },
            { "Conversation_KnockToRoomWaiting", "Klepání do místnosti čeká na schválení" },
            { "Conversation_MissingConversation", "Chybí id konverzace" },
            { "Conversation_NameMissing", "Chybí název konverzace" },
            { "Conversation_NoUsersInConversation", "Konverzace nemá uživatele" },
            { "Conversation_RoomNotFound", "Konverzace nenalezena" },
            { "Conversation_StateNotFound", "Nenalezen příslušný stav konverace" },
            { "Conversation_TypeMissing", "Chybí typ konverzace" },
            { "Conversation_TypeNotFound", "Nenalezen příslušný typ konverzace" },
            { "Conversation_UnauthorizedAccessToInvitedChatRoom", "Neoprávněný vstup do místnosti pro zvané" },
            { "Conversation_UndefinedConversationState", "Nedefinovaný typ konverzace" },
            { "Conversation_UserWasExcludedFromRoom", "Uživatel byl vyloučen z místnosti" },
            { "ConversationUserRole_ConversationUserRoleNotFound", "Nenalezena role uživatele pro danou konverzaci/chat." },
            { "ConversationUserRole_UserIsntActiveOrHasAccessDenied", "Uživatel není aktivní, nebo má zamítnutý přístup" },
            { "ConversationUserRoleId_WasntSent", "Chybí id uživatele v roli a diskuzi"},
            { "Device_NotFound", "Zařízení nenalezeno"},
            { "Device_NotificationCodeMissing", "Notifikační kód musí být vyplněn"},
            { "Device_SerialNumberMissing", "Sériové číslo zařízení musí být vyplněno."},
            { "General_AdminOrModeratorOrRespondentRightsRequired", "Vyžadováno oprávnění admina, moderátora nebo respondenta" },
            { "General_AdminOrModeratorRightsRequired", "Vyžadováno oprávnění admina nebo moderátora" },
            { "General_AdminRightsRequired", "Vyžadováno oprávnění admina" },
            { "General_ClosedSession", "Session je zavřená" },
            { "General_MissingSession", "Chybí session" },
            { "General_ModeratorRightsRequired", "Vyžadováno oprávnění moderátora" },
            { "Group_NameMissing", "Jméno skupiny musí být zadáno" },
            { "Group_NameNotUnique", "Zadané jméno skupiny již existuje. Jméno skupiny musí být unikátní. " },
            { "Group_NotFound", "Skupina nenalezena" },
            { "Login_MissingIso2AlphaCountryCode", "Chybí země pro překlady"},
            { "Login_PasswordShouldHaveLast4Numeric", "Poslední 4 znaky hesla jsou číslo"},
            { "Login_SerialNumberBadLength", "SerialNumber má špatnou délku"},
            { "Login_WrongCountOfDevices", "Nesouhlasí počet zařízení"},
            { "Login_WrongLoginType", "Špatný způsob přihlášení"},
            { "Login_WrongTypedPassword ", "Špatné heslo"},
            { "Login_WrongUserRole", "Nesedí role"},
            { "Notification_WasntSent", "Nepodařilo se vytvořit notifikaci na zařízení" },
            { "SIP_UnknownUser", "Neznámý uživatel"},
            { "SIP_UsersAlreadyConnected", "Uživatelé jsou již propojeni"},
            { "SIP_UsersArentConnected", "Uživatelé nejsou propojeni"},
            { "SIP_UsersShouldBeDifferent", "Uživatelé se musí lišit"},
            { "SIP_UsersShouldBeFilled", "Uživatelé by měli být vyplněni" },
			{ "txtAutoApprovalOnConversationUserLevel", "Automaticky schváleno, na základě povolení uděleného uživateli v daném chatu/diskusi." },
			{ "txtAutoApprovalOnUserLevel", "Automaticky schváleno, na základě povolení uděleného uživateli." },
			{ "txtAutoApprovalUserIsAdmin", "Automaticky schváleno, uživatel je administrátor." },
			{ "txtAutoApprovalUserIsModerator", "Automaticky schváleno, uživatel je moderátor." },
			{ "txtModerated", "Moderovaný příspěvek" },
			{ "txtUser0EnterTheRoom", "Uživatel {0} vstoupil do místnosti." },
			{ "txtUser0LeftTheRoom", "Uživatel {0} opustil místnost." },
			{ "txtUser0WasEjectedFromRoom", "Uživatel {0} byl vyhozen z místnosti." },
            { "UI_Login_ButtonOK_text", "Přihlásit se" },
            { "UI_Login_Password_text", "Zadejte heslo:" },
            { "UI_Login_Role_text", "Vyberte roli:" },
            { "User_MissingListOfUsers", "Chybí seznam uživatelů"},
            { "User_NotFound", "Uživatel nenalezen"},
            { "UserAlreadyVoted", "Uživatel již hlasoval"}
        };

        /// <summary>
        /// English table with exactly the same keys, in the same order, as cz_dictionary, so
        /// whichever table GetDictionary returns, every key a lookup class asks for is present.
        /// Adding a key to only one of the two tables makes that lookup throw KeyNotFoundException,
        /// and only for sIds that map to the other language.
        /// </summary>
        private static Dictionary<string, string> en_dictionary = new Dictionary<string, string>()
        {
            { "AnswerId_WasntSent", "" },
            { "ApprovalCountMismatch", "" },
			{ "Attachment_AttachmentFileIsEmpty", "" },
            { "Category_NameMissing", "" },
            { "Category_NameNotUnique", "" },
            { "Category_NotFound", "" },
			{ "cCATContribution_type_EntryRequest", "" },
			{ "cCATContribution_type_Moderated", "" },
			{ "cCATContribution_type_Normal", "" },
			{ "cCATContribution_type_Replace", "" },
			{ "cCATContribution_type_Silent", "" },
			{ "cCATContribution_type_Topic", "" },
			{ "cCATConversation_state_Active", "" },
			{ "cCATConversation_state_Closed", "" },
			{ "cCATConversation_state_Invisible", "" },
			{ "cCATConversation_state_Stopped", "" },
			{ "cCATConversation_type_Chat_invited", "" },
			{ "cCATConversation_type_Chat_knock_required", "" },
			{ "cCATConversation_type_Chat_public", "" },
			{ "cCATConversation_type_Chat_system_room", "" },
			{ "cCATConversation_type_Public_discussion", "" },
			{ "cCATConversationChatUserIdentNickNamePrefix", "" },
			{ "cCATRole_name_Admin", "" },
			{ "cCATRole_name_Moderator", "" },
			{ "cCATRole_name_Respondent", "" },
            { "Contribution_TopicMissing", "" },
            { "Contribution_TypeMissing", "" },
            { "Contribution_TypeNotFound", "" },
            { "Conversation_KnockApprovalUndefinedState", "" },
            { "Conversation_KnockRequiredRoom", "" },
            { "Conversation_KnockToRoomAlreadyAccepted", "" },
            { "Conversation_KnockToRoomCancelled", "" },
            { "Conversation_KnockToRoomNotAllowed", "" },
            { "Conversation_KnockToRoomWaiting", "" },
            { "Conversation_MissingConversation", "" },
            { "Conversation_NameMissing", "" },
            { "Conversation_NoUsersInConversation", "" },
            { "Conversation_RoomNotFound", "" },
            { "Conversation_StateNotFound", "" },
            { "Conversation_TypeMissing", "" },
            { "Conversation_TypeNotFound", "" },
            { "Conversation_UnauthorizedAccessToInvitedChatRoom", "" },
            { "Conversation_UndefinedConversationState", "" },
            { "Conversation_UserWasExcludedFromRoom", "" },
            { "ConversationUserRole_ConversationUserRoleNotFound", "" },
            { "ConversationUserRole_UserIsntActiveOrHasAccessDenied", "" },
            { "ConversationUserRoleId_WasntSent", ""},
            { "Device_NotFound", ""},
            { "Device_NotificationCodeMissing", ""},
            { "Device_SerialNumberMissing", ""},
            { "General_AdminOrModeratorOrRespondentRightsRequired", "" },
            { "General_AdminOrModeratorRightsRequired", "" },
            { "General_AdminRightsRequired", "" },
            { "General_ClosedSession", "ClosedSession" },
            { "General_MissingSession", "MissingSession" },
            { "General_ModeratorRightsRequired", "" },
            { "Group_NameMissing", "" },
            { "Group_NameNotUnique", "" },
            { "Group_NotFound", "" },
            { "Login_MissingIso2AlphaCountryCode", ""},
            { "Login_PasswordShouldHaveLast4Numeric", ""},
            { "Login_SerialNumberBadLength", ""},
            { "Login_WrongCountOfDevices", ""},
            { "Login_WrongLoginType", ""},
            { "Login_WrongTypedPassword ", ""},
            { "Login_WrongUserRole", ""},
            { "Notification_WasntSent", "" },
            { "SIP_UnknownUser", ""},
            { "SIP_UsersAlreadyConnected", ""},
            { "SIP_UsersArentConnected", ""},
            { "SIP_UsersShouldBeDifferent", ""},
            { "SIP_UsersShouldBeFilled", "" },
			{ "txtAutoApprovalOnConversationUserLevel", "" },
			{ "txtAutoApprovalOnUserLevel", "" },
			{ "txtAutoApprovalUserIsAdmin", "" },
			{ "txtAutoApprovalUserIsModerator", "" },
			{ "txtModerated", "Modedated contribution" },
			{ "txtUser0EnterTheRoom", "" },
			{ "txtUser0LeftTheRoom", "" },
			{ "txtUser0WasEjectedFromRoom", "" },
            { "UI_Login_ButtonOK_text", "Log on" },
            { "UI_Login_Password_text", "Enter password:" },
            { "UI_Login_Role_text", "Select role:" },
            { "User_MissingListOfUsers", ""},
            { "User_NotFound", ""},
            { "UserAlreadyVoted", ""}
        };

        /// <summary>
        /// Resolves the language for sId and returns the matching static table. The result is the
        /// shared instance itself, not a copy, so every caller sees the same object, and a change
        /// made through it would show up for all callers. Dictionary&lt;TKey, TValue&gt; supports
        /// many concurrent readers as long as no thread writes to it.
        /// </summary>
        public static Dictionary<string, string> GetDictionary(DBGuid sId)
        {
            // Starts as null and stays null unless one of the two cases below matches.
            Dictionary<string, string> retVal = null;

            // sId is passed on untouched; which table is chosen depends entirely on what
            // GetLanguageFormSessionID returns for it.
            cPrekladAplikace.CYVETOSupportedLanguages lanId = cPrekladAplikace.GetLanguageFormSessionID(sId);

            // Maps each supported language value to its table. For example, CZ returns
            // cz_dictionary, and indexing that with "Group_NotFound" then yields "Skupina
            // nenalezena".
            switch (lanId)
            {
                case cPrekladAplikace.CYVETOSupportedLanguages.CZ:
                    retVal = cz_dictionary;
                    break;
                case cPrekladAplikace.CYVETOSupportedLanguages.EN:
                    retVal = en_dictionary;
                    break;
                // Any other language value leaves retVal null. The lookup classes here index the
                // result directly, so a value added to CYVETOSupportedLanguages needs both a case
                // here and a table holding every key.
                default:
                    break;
            }

            // Returns one of the two static tables or null; nothing is allocated per call.
            return retVal;
        }
    }
}
