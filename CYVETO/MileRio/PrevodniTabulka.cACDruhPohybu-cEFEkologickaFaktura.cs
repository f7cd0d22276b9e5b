/*
 * Maps the short text codes stored for enumerated fields of many record kinds to readable display
 * names. Each nested class gathers the code sets of one record kind. Inside it, each struct gives
 * one static string property per allowed code and a static VratNazev that turns a code back into
 * its name through a string switch. Callers write or compare codes through the properties and show
 * what VratNazev returns; no state is kept, so calls may come in any order and from any thread.
 * Unknown text, null or a different letter case gives an empty string, and the same code (for
 * example "A" or "VV") means different things in different structs.
 */
using System;
using System.Resources;


namespace CYVETO.MileRio
{
    public partial class PrevodniTabulka
    {
        #region class cACDruhPohybu
         
        /// <summary>
        /// Holds two code sets for this record kind: the side of an entry (Strana) and its
        /// classification (Zarazeni). Both sets have exactly two values, and instances of the class
        /// carry no fields of their own.
        /// </summary>
        public class cACDruhPohybu
        {
            /// <summary>
            /// Empty constructor; every code and name below is reached through static members, so
            /// creating an instance adds nothing and is not needed before calling VratNazev.
            /// </summary>
            public cACDruhPohybu()
            {
            }

            #region public struct Strana
            //------------------------------------------------------------------------------
            public struct Strana
            {
                /// <summary>
                /// Debit side code "MD" is two characters while Dal is one, so any column or buffer
                /// holding a Strana code must allow at least two characters.
                /// </summary>
                public static string MaDati
                {
                    get { return "MD"; }
                }
                public static string Dal
                {
                    get { return "D"; }
                }
                /// <summary>
                /// Looks the code up with an ordinal, case-sensitive string switch: "MD" gives
                /// "MáDáti" and "D" gives "Dal", while "md", "Md" or "MD " with a trailing space
                /// match no case.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "MD":return "MáDáti";break;
                            case "D":return "Dal";break;
                    }
                
                // Reached for every unmatched argument, including null, because a C# switch on a
                // null string matches none of these constant labels; callers receive an empty
                // string instead of an exception and must test for it themselves.
                return "";
                }
            }
            #endregion
            #region public struct Zarazeni
            //------------------------------------------------------------------------------
            public struct Zarazeni
            {
                /// <summary>
                /// Zarazeni codes are the digit strings "0" and "1", compared as text, so values
                /// such as "00", " 1" or an unconverted integer are not recognised.
                /// </summary>
                public static string Statisticky
                {
                    get { return "0"; }
                }
                public static string Interni
                {
                    get { return "1"; }
                }
                /// <summary>
                /// VratNazev("1") returns "Interní" and VratNazev("0") returns "Statistický"; each
                /// property value must have a matching case here for a property-to-name round trip
                /// to work.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "0":return "Statistický";break;
                            case "1":return "Interní";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cACPrechodnaAktiva
         
        /// <summary>
        /// Two code sets for this record kind: its activity area (OkruhCinnosti) and whether it
        /// belongs to the asset or liability side (Typ).
        /// </summary>
        public class cACPrechodnaAktiva
        {
            /// <summary>
            /// Empty constructor; only the static members below are used.
            /// </summary>
            public cACPrechodnaAktiva()
            {
            }

            #region public struct OkruhCinnosti
            //------------------------------------------------------------------------------
            public struct OkruhCinnosti
            {
                /// <summary>
                /// This OkruhCinnosti uses the letters "V" and "H", whereas the struct with the
                /// same name and the same two property names in cACVecneBremeno uses "0" and "1"; a
                /// code taken from one set must not be passed to the other's VratNazev.
                /// </summary>
                public static string Vedlejsi_cinnost
                {
                    get { return "V"; }
                }
                public static string Hlavni_cinnost
                {
                    get { return "H"; }
                }
                /// <summary>
                /// VratNazev("H") returns "Hlavní činnost", but VratNazev("1") returns "" here even
                /// though "1" stands for the same name in cACVecneBremeno.OkruhCinnosti.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "V":return "Vedlejší činnost";break;
                            case "H":return "Hlavní činnost";break;
                    }
                
                return "";
                }
            }
            #endregion
            #region public struct Typ
            //------------------------------------------------------------------------------
            public struct Typ
            {
                /// <summary>
                /// Typ holds "A" and "P"; "P" is also the Pohledavka code in
                /// cACVecneBremeno.PohledavkaZavazek, so the meaning of a stored "P" depends on
                /// which set it was written from.
                /// </summary>
                public static string Aktiva
                {
                    get { return "A"; }
                }
                public static string Pasiva
                {
                    get { return "P"; }
                }
                /// <summary>
                /// Returns "Aktiva" for "A", "Pasiva" for "P" and "" for anything else.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "A":return "Aktiva";break;
                            case "P":return "Pasiva";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cACVecneBremeno
         
        /// <summary>
        /// Three code sets for this record kind: activity area, whether the item is a receivable or
        /// a liability, and the kind of encumbrance.
        /// </summary>
        public class cACVecneBremeno
        {
            /// <summary>
            /// Empty constructor; the class is only a container for the nested static code sets.
            /// </summary>
            public cACVecneBremeno()
            {
            }

            #region public struct OkruhCinnosti
            //------------------------------------------------------------------------------
            public struct OkruhCinnosti
            {
                /// <summary>
                /// In this set the main activity is "1" and the secondary one "0"; the properties
                /// are listed in a different order from cACPrechodnaAktiva.OkruhCinnosti, which has
                /// no effect on lookup.
                /// </summary>
                public static string Hlavni_cinnost
                {
                    get { return "1"; }
                }
                public static string Vedlejsi_cinnost
                {
                    get { return "0"; }
                }
                /// <summary>
                /// VratNazev("0") returns "Vedlejší činnost"; any other digit, such as "2", falls
                /// through to the empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "1":return "Hlavní činnost";break;
                            case "0":return "Vedlejší činnost";break;
                    }
                
                return "";
                }
            }
            #endregion
            #region public struct PohledavkaZavazek
            //------------------------------------------------------------------------------
            public struct PohledavkaZavazek
            {
                /// <summary>
                /// PohledavkaZavazek codes are the initials "P" and "Z"; the names returned are
                /// lower-case, unlike most other sets in this table.
                /// </summary>
                public static string Pohledavka
                {
                    get { return "P"; }
                }
                public static string Zavazek
                {
                    get { return "Z"; }
                }
                /// <summary>
                /// Returns "pohledávka" for "P" and "závazek" for "Z"; an upper-case first letter
                /// in the display text has to be added by the caller.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "P":return "pohledávka";break;
                            case "Z":return "závazek";break;
                    }
                
                return "";
                }
            }
            #endregion
            #region public struct TypBremena
            //------------------------------------------------------------------------------
            public struct TypBremena
            {
                /// <summary>
                /// TypBremena has three codes; Zaruka and Zastava share an initial, and their codes
                /// are "R" and "S", so a code cannot be formed from the first letter of its name.
                /// </summary>
                public static string Bremeno
                {
                    get { return "B"; }
                }
                public static string Zaruka
                {
                    get { return "R"; }
                }
                public static string Zastava
                {
                    get { return "S"; }
                }
                /// <summary>
                /// Three cases: "B" gives "břemeno", "R" gives "záruka", "S" gives "zástava"; "Z"
                /// is not one of them and returns "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "B":return "břemeno";break;
                            case "R":return "záruka";break;
                            case "S":return "zástava";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cAgendaFormular
         
        /// <summary>
        /// Two code sets used with forms: a save mode (TypeOfForm) and the kind of parent element
        /// (TypeOfParent).
        /// </summary>
        public class cAgendaFormular
        {
            /// <summary>
            /// Empty constructor; the nested structs expose everything statically.
            /// </summary>
            public cAgendaFormular()
            {
            }

            #region public struct TypeOfForm
            //------------------------------------------------------------------------------
            public struct TypeOfForm
            {
                /// <summary>
                /// TypeOfForm codes run from one to four characters ("O", "U", "UAP", "UAPK"), so
                /// storage for them needs at least four characters.
                /// </summary>
                public static string OK
                {
                    get { return "O"; }
                }
                public static string Uloz
                {
                    get { return "U"; }
                }
                public static string UlozAPridej
                {
                    get { return "UAP"; }
                }
                public static string UlozAPridejKopii
                {
                    get { return "UAPK"; }
                }
                /// <summary>
                /// The switch compares whole strings, so "UAP" and "UAPK" never clash although one
                /// is a prefix of the other; VratNazev("UAPK") returns "UlozAPridejKopii", the
                /// property name itself.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "O":return "OK";break;
                            case "U":return "Uloz";break;
                            case "UAP":return "UlozAPridej";break;
                            case "UAPK":return "UlozAPridejKopii";break;
                    }
                
                return "";
                }
            }
            #endregion
            #region public struct TypeOfParent
            //------------------------------------------------------------------------------
            public struct TypeOfParent
            {
                /// <summary>
                /// TypeOfParent reuses "U", here for UserControl, which is the Uloz code in
                /// TypeOfForm; the two sets are looked up separately and never mixed.
                /// </summary>
                public static string Form
                {
                    get { return "F"; }
                }
                public static string Hlavicka
                {
                    get { return "H"; }
                }
                public static string Radek
                {
                    get { return "R"; }
                }
                public static string UserControl
                {
                    get { return "U"; }
                }
                /// <summary>
                /// Returns the property name for each of "F", "H", "R" and "U", and "" otherwise.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "F":return "Form";break;
                            case "H":return "Hlavicka";break;
                            case "R":return "Radek";break;
                            case "U":return "UserControl";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cBankovniVypisRadek
         
        /// <summary>
        /// One code set with a single value, the state of a row.
        /// </summary>
        public class cBankovniVypisRadek
        {
            public cBankovniVypisRadek()
            {
            }

            #region public struct Stav
            //------------------------------------------------------------------------------
            public struct Stav
            {
                /// <summary>
                /// The only defined state is "E".
                /// </summary>
                public static string Evidovany
                {
                    get { return "E"; }
                }
                /// <summary>
                /// With a single case, every argument except exactly "E" returns the empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "E":return "Evidovaný";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cCATApproval
         
        /// <summary>
        /// One code set for an approval state with three values.
        /// </summary>
        public class cCATApproval
        {
            public cCATApproval()
            {
            }

            #region public struct State
            //------------------------------------------------------------------------------
            public struct State
            {
                /// <summary>
                /// Codes are the initials of the English names: "A", "C" and "W".
                /// </summary>
                public static string Accepted
                {
                    get { return "A"; }
                }
                public static string Cancelled
                {
                    get { return "C"; }
                }
                public static string Waiting
                {
                    get { return "W"; }
                }
                /// <summary>
                /// VratNazev("W") returns "Waiting"; names here are the property names unchanged.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "A":return "Accepted";break;
                            case "C":return "Cancelled";break;
                            case "W":return "Waiting";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cCATContribution
         
        /// <summary>
        /// One code set with eight contribution types.
        /// </summary>
        public class cCATContribution
        {
            public cCATContribution()
            {
            }

            #region public struct Type
            //------------------------------------------------------------------------------
            public struct Type
            {
                public static string Info
                {
                    get { return "I"; }
                }
                public static string SystemOnlyMessage
                {
                    // SystemOnlyMessage uses "X" and Silent takes "S", so the code is not always
                    // the initial of the name; compare against the properties rather than guessing
                    // letters.
                    get { return "X"; }
                }
                public static string EntryRequest
                {
                    get { return "E"; }
                }
                public static string Moderated
                {
                    get { return "M"; }
                }
                public static string Normal
                {
                    get { return "N"; }
                }
                public static string Replace
                {
                    get { return "R"; }
                }
                public static string Silent
                {
                    get { return "S"; }
                }
                public static string Topic
                {
                    get { return "T"; }
                }
                /// <summary>
                /// Each of the eight cases returns its property name, for example "R" gives
                /// "Replace" and "E" gives "EntryRequest"; any other code gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "I":return "Info";break;
                            case "X":return "SystemOnlyMessage";break;
                            case "E":return "EntryRequest";break;
                            case "M":return "Moderated";break;
                            case "N":return "Normal";break;
                            case "R":return "Replace";break;
                            case "S":return "Silent";break;
                            case "T":return "Topic";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cCATConversation
         
        /// <summary>
        /// Two code sets for a conversation: its state and its type.
        /// </summary>
        public class cCATConversation
        {
            public cCATConversation()
            {
            }

            #region public struct State
            //------------------------------------------------------------------------------
            public struct State
            {
                /// <summary>
                /// State codes "A" and "C" match those of cCATSession.State, while "I" and "S"
                /// exist only in this set.
                /// </summary>
                public static string Active
                {
                    get { return "A"; }
                }
                public static string Closed
                {
                    get { return "C"; }
                }
                public static string Invisible
                {
                    get { return "I"; }
                }
                public static string Stopped
                {
                    get { return "S"; }
                }
                /// <summary>
                /// "S" gives "Stopped" here, although in cCATContribution.Type the same letter
                /// means Silent.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "A":return "Active";break;
                            case "C":return "Closed";break;
                            case "I":return "Invisible";break;
                            case "S":return "Stopped";break;
                    }
                
                return "";
                }
            }
            #endregion
            #region public struct Type
            //------------------------------------------------------------------------------
            public struct Type
            {
                /// <summary>
                /// Type codes are two letters; the chat kinds all start with "C", and Anketa and
                /// Public_discussion start with "D".
                /// </summary>
                public static string Anketa
                {
                    get { return "DA"; }
                }
                public static string Chat_invited
                {
                    get { return "CI"; }
                }
                public static string Chat_knock_required
                {
                    get { return "CK"; }
                }
                public static string Chat_public
                {
                    get { return "CP"; }
                }
                public static string Chat_system_room
                {
                    get { return "CS"; }
                }
                public static string Public_discussion
                {
                    get { return "DP"; }
                }
                /// <summary>
                /// The names returned replace the property's underscores with spaces, for example
                /// "CK" gives "Chat knock required"; "DA" gives "Anketa".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "DA":return "Anketa";break;
                            case "CI":return "Chat invited";break;
                            case "CK":return "Chat knock required";break;
                            case "CP":return "Chat public";break;
                            case "CS":return "Chat system room";break;
                            case "DP":return "Public discussion";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cCATConversationUserRole
         
        /// <summary>
        /// One code set for how a user's contributions in a conversation are approved.
        /// </summary>
        public class cCATConversationUserRole
        {
            public cCATConversationUserRole()
            {
            }

            #region public struct ApprovalType
            //------------------------------------------------------------------------------
            public struct ApprovalType
            {
                /// <summary>
                /// Codes "A", "N" and "S"; "N" and "S" share their letters and names with Normal
                /// and Silent in cCATContribution.Type but belong to a separate set.
                /// </summary>
                public static string All
                {
                    get { return "A"; }
                }
                public static string Normal
                {
                    get { return "N"; }
                }
                public static string Silent
                {
                    get { return "S"; }
                }
                /// <summary>
                /// Returns "All", "Normal" or "Silent" for the three codes and "" otherwise.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "A":return "All";break;
                            case "N":return "Normal";break;
                            case "S":return "Silent";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cCATDeviceType
         
        /// <summary>
        /// One code set naming the operating system of a device.
        /// </summary>
        public class cCATDeviceType
        {
            public cCATDeviceType()
            {
            }

            #region public struct OperatingSystem
            //------------------------------------------------------------------------------
            public struct OperatingSystem
            {
                /// <summary>
                /// Unlike most sets, each code is the full name, including the space in "Windows
                /// Phone" and the mixed case of "iOS".
                /// </summary>
                public static string Android
                {
                    get { return "Android"; }
                }
                public static string IOS
                {
                    get { return "iOS"; }
                }
                public static string Windows_Phone
                {
                    get { return "Windows Phone"; }
                }
                /// <summary>
                /// Returns its argument unchanged for the three known values and "" for anything
                /// else, so it also serves as a membership test; "ios" or "android" give "" because
                /// matching is case-sensitive.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "Android":return "Android";break;
                            case "iOS":return "iOS";break;
                            case "Windows Phone":return "Windows Phone";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cCATNotification
         
        /// <summary>
        /// Two code sets for a notification: its processing state and the event type.
        /// </summary>
        public class cCATNotification
        {
            public cCATNotification()
            {
            }

            #region public struct State
            //------------------------------------------------------------------------------
            public struct State
            {
                /// <summary>
                /// State codes "E", "N", "X" and "S"; NotSupportedDevice uses "X" rather than its
                /// initial.
                /// </summary>
                public static string Error
                {
                    get { return "E"; }
                }
                public static string New
                {
                    get { return "N"; }
                }
                public static string NotSupportedDevice
                {
                    get { return "X"; }
                }
                public static string Send
                {
                    get { return "S"; }
                }
                /// <summary>
                /// VratNazev("X") returns "NotSupportedDevice"; the other three return the property
                /// name.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "E":return "Error";break;
                            case "N":return "New";break;
                            case "X":return "NotSupportedDevice";break;
                            case "S":return "Send";break;
                    }
                
                return "";
                }
            }
            #endregion
            #region public struct Type
            //------------------------------------------------------------------------------
            public struct Type
            {
                /// <summary>
                /// Each property name ends with an underscore followed by the code it returns, for
                /// example DiscussionCreated_DC returns "DC".
                /// </summary>
                public static string DiscussionContributionAccepted_DCA
                {
                    get { return "DCA"; }
                }
                public static string DiscussionContributionCancelled_DCC
                {
                    get { return "DCC"; }
                }
                public static string DiscussionCreated_DC
                {
                    get { return "DC"; }
                }
                public static string ChatInvitedUserInvited_CIUI
                {
                    get { return "CIUI"; }
                }
                public static string ChatInvitedUserRemoved_CIUR
                {
                    get { return "CIUR"; }
                }
                public static string ChatKnockRequestAccepted_CKRA
                {
                    get { return "CKRA"; }
                }
                public static string ChatKnockRequestCancelled_CKRC
                {
                    get { return "CKRC"; }
                }
                /// <summary>
                /// The SIP codes mix upper and lower case ("SipUC", "SipUD"), and the lookup is
                /// case-sensitive, so "SIPUC" is not recognised.
                /// </summary>
                public static string SIPUserConnected_SipUC
                {
                    get { return "SipUC"; }
                }
                public static string SIPUserConnected_SipUD
                {
                    get { return "SipUD"; }
                }
                /// <summary>
                /// Chat and SIP names put a hyphen between group and event, for example "CKRA"
                /// gives "ChatKnock-RequestAccepted"; "DC" is a prefix of "DCA" and "DCC", but
                /// whole-string matching keeps the three apart.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "DCA":return "DiscussionContributionAccepted";break;
                            case "DCC":return "DiscussionContributionCancelled";break;
                            case "DC":return "DiscussionCreated";break;
                            case "CIUI":return "ChatInvited-UserInvited";break;
                            case "CIUR":return "ChatInvited-UserRemoved";break;
                            case "CKRA":return "ChatKnock-RequestAccepted";break;
                            case "CKRC":return "ChatKnock-RequestCancelled";break;
                            case "SipUC":return "SIP-UserConnected";break;
                            case "SipUD":return "SIP-UserConnected";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cCATRole
         
        /// <summary>
        /// One code set listing role names.
        /// </summary>
        public class cCATRole
        {
            public cCATRole()
            {
            }

            #region public struct Name
            //------------------------------------------------------------------------------
            public struct Name
            {
                /// <summary>
                /// The codes are the role names themselves, "Admin", "Moderator" and "Respondent",
                /// so they are longer than most codes in this table.
                /// </summary>
                public static string Admin
                {
                    get { return "Admin"; }
                }
                public static string Moderator
                {
                    get { return "Moderator"; }
                }
                public static string Respondent
                {
                    get { return "Respondent"; }
                }
                /// <summary>
                /// Returns the argument unchanged when it is one of the three names and ""
                /// otherwise, for example "admin" gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "Admin":return "Admin";break;
                            case "Moderator":return "Moderator";break;
                            case "Respondent":return "Respondent";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cCATSession
         
        /// <summary>
        /// One code set for a session state.
        /// </summary>
        public class cCATSession
        {
            public cCATSession()
            {
            }

            #region public struct State
            //------------------------------------------------------------------------------
            public struct State
            {
                /// <summary>
                /// Only "A" and "C" are defined; these agree with cCATConversation.State, which
                /// also has "I" and "S".
                /// </summary>
                public static string Active
                {
                    get { return "A"; }
                }
                public static string Closed
                {
                    get { return "C"; }
                }
                /// <summary>
                /// "I" or "S" return "" here even though cCATConversation.State knows them.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "A":return "Active";break;
                            case "C":return "Closed";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cCiselneRadyDoklad
         
        /// <summary>
        /// Two code sets for numbering series: document type (TypDokladu) and how a series is
        /// divided (TypRady).
        /// </summary>
        public class cCiselneRadyDoklad
        {
            public cCiselneRadyDoklad()
            {
            }

            #region public struct TypDokladu
            //------------------------------------------------------------------------------
            public struct TypDokladu
            {
                /// <summary>
                /// The first four codes carry the same fixed suffix in both their property names
                /// and their display names.
                /// </summary>
                public static string MRZ__Rozpocet_2010
                {
                    get { return "MRZ"; }
                }
                public static string Navrh_Rozpoctoveho_opatreni_Rozpocet_2010
                {
                    get { return "RON"; }
                }
                public static string NNV__Rozpocet_2010
                {
                    get { return "NNV"; }
                }
                public static string Rozpoctove_opatreni_Rozpocet_2010
                {
                    get { return "RO"; }
                }
                /// <summary>
                /// Several codes here ("SML", "ZPK", "OBJ", "ZAD") are also used, in the same
                /// spelling, in cDokumentDMS.TypDokladu.
                /// </summary>
                public static string Prijata_faktura
                {
                    get { return "PF"; }
                }
                public static string Ostatni_platba
                {
                    get { return "OP"; }
                }
                public static string Smlouvy
                {
                    get { return "SML"; }
                }
                public static string Vydana_faktura
                {
                    get { return "VF"; }
                }
                public static string Zaznamy_o_PK
                {
                    get { return "ZPK"; }
                }
                public static string Objednavky
                {
                    get { return "OBJ"; }
                }
                public static string Zadanky
                {
                    get { return "ZAD"; }
                }
                public static string Rozpoctova_opatreni
                {
                    get { return "RPO"; }
                }
                public static string Rozpoctova_opatreni_navrh
                {
                    get { return "RPN"; }
                }
                public static string Prijaty_zalohovy_list
                {
                    get { return "ZL"; }
                }
                public static string Interni_doklad
                {
                    get { return "ID"; }
                }
                public static string Vseobecna_pokladni_sprava
                {
                    get { return "VPS"; }
                }
                public static string Vydany_zalohovy_list
                {
                    get { return "VL"; }
                }
                public static string Ostatni_prijem
                {
                    get { return "OR"; }
                }
                public static string Rozpis_cerpani
                {
                    get { return "RC"; }
                }
                /// <summary>
                /// The two corrections use "VI" and "VV"; "VV" is also the Vzeti_na_vedomi code in
                /// cDMSDokumentMetadata.ZpusobVyrizeni.
                /// </summary>
                public static string Oprava_ins_snizeni_DPH
                {
                    get { return "VI"; }
                }
                public static string Oprava_ins_do_vykazani_DPH
                {
                    get { return "VV"; }
                }
                public static string Dokument_ze_stromu_DMS
                {
                    get { return "DMS"; }
                }
                /// <summary>
                /// Twenty-two cases, one per property above; for example "RPN" gives "Rozpočtová
                /// opatření návrh", and "RO" and "RON" are told apart by whole-string comparison.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "MRZ":return "MRZ - Rozpočet 2010";break;
                            case "RON":return "Návrh Rozpočtového opatření Rozpočet 2010";break;
                            case "NNV":return "NNV - Rozpočet 2010";break;
                            case "RO":return "Rozpočtové opatření Rozpočet 2010";break;
                            case "PF":return "Přijatá faktura";break;
                            case "OP":return "Ostatní platba";break;
                            case "SML":return "Smlouvy";break;
                            case "VF":return "Vydaná faktura";break;
                            case "ZPK":return "Záznamy o PK";break;
                            case "OBJ":return "Objednávky";break;
                            case "ZAD":return "Žádanky";break;
                            case "RPO":return "Rozpočtová opatření";break;
                            case "RPN":return "Rozpočtová opatření návrh";break;
                            case "ZL":return "Přijatý zálohový list";break;
                            case "ID":return "Interní doklad";break;
                            case "VPS":return "Všeobecná pokladní správa";break;
                            case "VL":return "Vydaný zálohový list";break;
                            case "OR":return "Ostatní příjem";break;
                            case "RC":return "Rozpis čerpání";break;
                            case "VI":return "Oprava ins. snížení DPH";break;
                            case "VV":return "Oprava ins. do vykázání DPH";break;
                            case "DMS":return "Dokument ze stromu DMS";break;
                    }
                
                // Any code not among the twenty-two, such as "LL_PF" from cDokumentDMS.TypDokladu,
                // returns "".
                return "";
                }
            }
            #endregion
            #region public struct TypRady
            //------------------------------------------------------------------------------
            public struct TypRady
            {
                /// <summary>
                /// TypRady has four one-letter codes, "U", "D", "J" and "S".
                /// </summary>
                public static string Uzel
                {
                    get { return "U"; }
                }
                public static string Druh
                {
                    get { return "D"; }
                }
                public static string Jedna_rada
                {
                    get { return "J"; }
                }
                public static string Stredisko
                {
                    get { return "S"; }
                }
                /// <summary>
                /// For example "J" gives "Jedna řada" and "S" gives "Středisko".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "U":return "Uzel";break;
                            case "D":return "Druh";break;
                            case "J":return "Jedna řada";break;
                            case "S":return "Středisko";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cDefiniceSynchroDat
         
        /// <summary>
        /// One code set giving the direction of a data transfer.
        /// </summary>
        public class cDefiniceSynchroDat
        {
            public cDefiniceSynchroDat()
            {
            }

            #region public struct TypPrenosu
            //------------------------------------------------------------------------------
            public struct TypPrenosu
            {
                /// <summary>
                /// Codes are the upper-case words "EXPORT" and "IMPORT", identical to their display
                /// names.
                /// </summary>
                public static string EXPORT
                {
                    get { return "EXPORT"; }
                }
                public static string IMPORT
                {
                    get { return "IMPORT"; }
                }
                /// <summary>
                /// Returns the argument for "EXPORT" or "IMPORT"; "export" in lower case gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "EXPORT":return "EXPORT";break;
                            case "IMPORT":return "IMPORT";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cDMSDokumentMetadata
         
        /// <summary>
        /// Two code sets for document metadata: transfer state and how the document was handled.
        /// </summary>
        public class cDMSDokumentMetadata
        {
            public cDMSDokumentMetadata()
            {
            }

            #region public struct StavPrenosuDokumentu
            //------------------------------------------------------------------------------
            public struct StavPrenosuDokumentu
            {
                /// <summary>
                /// StavPrenosuDokumentu uses "N", "P" and "D"; "D" is also the
                /// Dokument_ze_stromu_DMS code in cDokumentDMS.Typ.
                /// </summary>
                public static string Nezahajen
                {
                    get { return "N"; }
                }
                public static string Probiha
                {
                    get { return "P"; }
                }
                public static string Dokoncen
                {
                    get { return "D"; }
                }
                /// <summary>
                /// VratNazev("P") returns "Probíhá".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "N":return "Nezahájen";break;
                            case "P":return "Probíhá";break;
                            case "D":return "Dokončen";break;
                    }
                
                return "";
                }
            }
            #endregion
            #region public struct ZpusobVyrizeni
            //------------------------------------------------------------------------------
            public struct ZpusobVyrizeni
            {
                /// <summary>
                /// ZpusobVyrizeni uses six two-letter codes.
                /// </summary>
                public static string Vyrizeni_prvopisem
                {
                    get { return "VP"; }
                }
                public static string Postoupeni
                {
                    get { return "PO"; }
                }
                public static string Vzeti_na_vedomi
                {
                    get { return "VV"; }
                }
                public static string Uredni_zaznam
                {
                    get { return "UZ"; }
                }
                public static string Storno
                {
                    get { return "ST"; }
                }
                public static string Jiny_zpusob
                {
                    get { return "JZ"; }
                }
                /// <summary>
                /// For example "UZ" gives "Úřední záznam" and "JZ" gives "Jiný způsob".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "VP":return "Vyřízení prvopisem";break;
                            case "PO":return "Postoupení";break;
                            case "VV":return "Vzetí na vědomí";break;
                            case "UZ":return "Úřední záznam";break;
                            case "ST":return "Storno";break;
                            case "JZ":return "Jiný způsob";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cDMSSoubor
         
        /// <summary>
        /// One code set for the state of a stored file.
        /// </summary>
        public class cDMSSoubor
        {
            public cDMSSoubor()
            {
            }

            #region public struct Stav
            //------------------------------------------------------------------------------
            public struct Stav
            {
                /// <summary>
                /// Same three codes and names as cDMSVerzeSouboru.Stav; the two structs are
                /// separate, so a change to one is not reflected in the other.
                /// </summary>
                public static string Aktivni
                {
                    get { return "A"; }
                }
                public static string Neaktivni
                {
                    get { return "N"; }
                }
                public static string Skryto
                {
                    get { return "S"; }
                }
                /// <summary>
                /// Returns "Aktivní", "Neaktivní" or "Skryto", or "" for anything else.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "A":return "Aktivní";break;
                            case "N":return "Neaktivní";break;
                            case "S":return "Skryto";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cDMSVerzeSouboru
         
        /// <summary>
        /// Two code sets for a file version: what kind of version it is and its state.
        /// </summary>
        public class cDMSVerzeSouboru
        {
            public cDMSVerzeSouboru()
            {
            }

            #region public struct CharakterVerze
            //------------------------------------------------------------------------------
            public struct CharakterVerze
            {
                /// <summary>
                /// CharakterVerze codes "R", "S", "T" and "J".
                /// </summary>
                public static string Radna_verze
                {
                    get { return "R"; }
                }
                public static string Podopis_signature
                {
                    get { return "S"; }
                }
                public static string Razitko_timestamp
                {
                    get { return "T"; }
                }
                public static string Jine
                {
                    get { return "J"; }
                }
                /// <summary>
                /// For example "T" gives "Razítko (timestamp)"; the names include a parenthesised
                /// English word for two of the codes.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "R":return "Řádná verze";break;
                            case "S":return "Podopis (signature)";break;
                            case "T":return "Razítko (timestamp)";break;
                            case "J":return "Jiné";break;
                    }
                
                return "";
                }
            }
            #endregion
            #region public struct Stav
            //------------------------------------------------------------------------------
            public struct Stav
            {
                /// <summary>
                /// Identical in codes and names to cDMSSoubor.Stav.
                /// </summary>
                public static string Aktivni
                {
                    get { return "A"; }
                }
                public static string Neaktivni
                {
                    get { return "N"; }
                }
                public static string Skryto
                {
                    get { return "S"; }
                }
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "A":return "Aktivní";break;
                            case "N":return "Neaktivní";break;
                            case "S":return "Skryto";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cDODotace
         
        /// <summary>
        /// One code set with two type codes.
        /// </summary>
        public class cDODotace
        {
            public cDODotace()
            {
            }

            #region public struct Typ
            //------------------------------------------------------------------------------
            public struct Typ
            {
                /// <summary>
                /// Both codes equal their display names.
                /// </summary>
                public static string DOT
                {
                    get { return "DOT"; }
                }
                public static string NFV
                {
                    get { return "NFV"; }
                }
                /// <summary>
                /// Returns "DOT" or "NFV" unchanged, and "" otherwise.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "DOT":return "DOT";break;
                            case "NFV":return "NFV";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cDokumentDMS
         
        /// <summary>
        /// Four code sets for a DMS document: attachment state, document kind, source document type
        /// and conversion kind.
        /// </summary>
        public class cDokumentDMS
        {
            public cDokumentDMS()
            {
            }

            #region public struct Deleted
            //------------------------------------------------------------------------------
            public struct Deleted
            {
                /// <summary>
                /// Codes do not follow the initials: Pripojeny is stored as "N", Odpojeny as "A"
                /// and Zniceny as "Z", so compare against these properties rather than assumed
                /// letters.
                /// </summary>
                public static string Pripojeny
                {
                    get { return "N"; }
                }
                public static string Odpojeny
                {
                    get { return "A"; }
                }
                public static string Zniceny
                {
                    get { return "Z"; }
                }
                /// <summary>
                /// VratNazev("A") returns "Odpojený" and VratNazev("N") returns "Připojený".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "N":return "Připojený";break;
                            case "A":return "Odpojený";break;
                            case "Z":return "Zničený";break;
                    }
                
                return "";
                }
            }
            #endregion
            #region public struct Typ
            //------------------------------------------------------------------------------
            public struct Typ
            {
                /// <summary>
                /// Nine codes; several are not initials, for example Pisemnost is "I" and
                /// Objednavka is "B".
                /// </summary>
                public static string Obecny_dokument
                {
                    get { return "O"; }
                }
                public static string Priloha
                {
                    get { return "P"; }
                }
                public static string Pisemnost
                {
                    get { return "I"; }
                }
                public static string Spis
                {
                    get { return "S"; }
                }
                public static string Faktura
                {
                    get { return "F"; }
                }
                public static string Objednavka
                {
                    get { return "B"; }
                }
                public static string Dokument_ze_stromu_DMS
                {
                    get { return "D"; }
                }
                public static string Rozpoctovy_dokument
                {
                    get { return "R"; }
                }
                public static string Zadanka
                {
                    get { return "Z"; }
                }
                /// <summary>
                /// For example "B" gives "Objednávka" and "D" gives "Dokument ze stromu DMS".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "O":return "Obecný dokument";break;
                            case "P":return "Příloha";break;
                            case "I":return "Písemnost";break;
                            case "S":return "Spis";break;
                            case "F":return "Faktura";break;
                            case "B":return "Objednávka";break;
                            case "D":return "Dokument ze stromu DMS";break;
                            case "R":return "Rozpočtový dokument";break;
                            case "Z":return "Žádanka";break;
                    }
                
                return "";
                }
            }
            #endregion
            #region public struct TypDokladu
            //------------------------------------------------------------------------------
            public struct TypDokladu
            {
                /// <summary>
                /// Eighteen codes; fourteen carry the "LL_" prefix, while "ZAD", "OBJ", "PP" and
                /// "ZPK" do not.
                /// </summary>
                public static string Ostatni_platby_LL_OP
                {
                    get { return "LL_OP"; }
                }
                public static string Prijate_faktury__dobropis__LL_PD
                {
                    get { return "LL_PD"; }
                }
                public static string Prijate_faktury_LL_PF
                {
                    get { return "LL_PF"; }
                }
                public static string Prijate_zalohove_listy_LL_PZL
                {
                    get { return "LL_PZL"; }
                }
                /// <summary>
                /// "LL_PZ" is a prefix of "LL_PZL", but whole-string matching keeps them apart.
                /// </summary>
                public static string Prijate_zalohy_LL_PZ
                {
                    get { return "LL_PZ"; }
                }
                public static string Ostatni_prijmy_LL_OR
                {
                    get { return "LL_OR"; }
                }
                public static string Vydane_faktury__dobropis_LL_VD
                {
                    get { return "LL_VD"; }
                }
                public static string Vydane_faktury_LL_VF
                {
                    get { return "LL_VF"; }
                }
                public static string Vydane_zalohove_listy_LL_VZL
                {
                    get { return "LL_VZL"; }
                }
                public static string Vydane_zalohy_LL_VZ
                {
                    get { return "LL_VZ"; }
                }
                public static string Vydaje_VPS_LL_VPS
                {
                    get { return "LL_VPS"; }
                }
                public static string Smlouvy_LL_SML
                {
                    get { return "LL_SML"; }
                }
                public static string Bankovni_vypisy_LL_BV
                {
                    get { return "LL_BV"; }
                }
                public static string Interni_doklady_LL_ID
                {
                    get { return "LL_ID"; }
                }
                public static string Zadanky_ZAD
                {
                    get { return "ZAD"; }
                }
                public static string Objednavky_OBJ
                {
                    get { return "OBJ"; }
                }
                /// <summary>
                /// "PP" and "LL_OP" both map to the display name "Ostatní platby", so the name
                /// alone does not identify the code.
                /// </summary>
                public static string Ostatni_platby_PP
                {
                    get { return "PP"; }
                }
                public static string Zaznam_ZPK
                {
                    get { return "ZPK"; }
                }
                /// <summary>
                /// Eighteen cases, for example "LL_BV" gives "Bankovní výpisy" and "ZPK" gives
                /// "Záznam"; codes from cCiselneRadyDoklad.TypDokladu such as "PF" return "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "LL_OP":return "Ostatní platby";break;
                            case "LL_PD":return "Přijaté faktury - dobropis ";break;
                            case "LL_PF":return "Přijaté faktury";break;
                            case "LL_PZL":return "Přijaté zálohové listy";break;
                            case "LL_PZ":return "Příjaté zálohy";break;
                            case "LL_OR":return "Ostatní příjmy";break;
                            case "LL_VD":return "Vydané faktury - dobropis";break;
                            case "LL_VF":return "Vydané faktury";break;
                            case "LL_VZL":return "Vydané zálohové listy";break;
                            case "LL_VZ":return "Vydané zálohy";break;
                            case "LL_VPS":return "Výdaje VPS";break;
                            case "LL_SML":return "Smlouvy";break;
                            case "LL_BV":return "Bankovní výpisy";break;
                            case "LL_ID":return "Interní doklady";break;
                            case "ZAD":return "Žádanky";break;
                            case "OBJ":return "Objednávky";break;
                            case "PP":return "Ostatní platby";break;
                            case "ZPK":return "Záznam";break;
                    }
                
                return "";
                }
            }
            #endregion
            #region public struct TypKonverze
            //------------------------------------------------------------------------------
            public struct TypKonverze
            {
                /// <summary>
                /// TypKonverze uses "AD", "DD" and "DA"; "DA" is also the Anketa code in
                /// cCATConversation.Type.
                /// </summary>
                public static string Konverze_z_analogove_podoby_do_digitalni
                {
                    get { return "AD"; }
                }
                public static string Konverze_z_digitalni_podoby_do_jine_digitalni
                {
                    get { return "DD"; }
                }
                public static string Konverze_z_digitalni_podoby_do_analogove
                {
                    get { return "DA"; }
                }
                /// <summary>
                /// Returns the full Czech description for each of the three codes, or "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "AD":return "Konverze z analogové podoby do digitální";break;
                            case "DD":return "Konverze z digitální podoby do jiné digitální";break;
                            case "DA":return "Konverze z digitální podoby do analogové";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cDOUcastnikIdentifikaceOsob
         
        /// <summary>
        /// One code set for how a person relates to a participant.
        /// </summary>
        public class cDOUcastnikIdentifikaceOsob
        {
            public cDOUcastnikIdentifikaceOsob()
            {
            }

            #region public struct KodVztahuOsobaUcastnik
            //------------------------------------------------------------------------------
            public struct KodVztahuOsobaUcastnik
            {
                /// <summary>
                /// Codes are the digits "1" to "5"; the property names start with an underscore
                /// because a C# identifier cannot begin with a digit.
                /// </summary>
                public static string _1_Jednajici_jmenem_ucastnika
                {
                    get { return "1"; }
                }
                public static string _2_S_podilem_v_teto_pravnicke_osobe_ucastnika
                {
                    get { return "2"; }
                }
                public static string _3_V_nichz_ma_ucastnik_podil
                {
                    get { return "3"; }
                }
                public static string _4_S_zadatelem_o_dotaci_v_obchodnim_vztahu_
                {
                    get { return "4"; }
                }
                public static string _5_Nepodlehajici_zakonu_o_verejnych_zakazkach
                {
                    get { return "5"; }
                }
                /// <summary>
                /// Display names repeat the digit followed by ")", for example "3" gives "3) V
                /// nichž má účastník podíl".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "1":return "1) Jednající jménem účastníka";break;
                            case "2":return "2) S podílem v této právnické osobě účastníka";break;
                            case "3":return "3) V nichž má účastník podíl";break;
                            case "4":return "4) S žadatelem o dotaci v obchodním vztahu ";break;
                            case "5":return "5) Nepodléhající zákonu o veřejných zakázkách";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cDruhMajetku
         
        /// <summary>
        /// One code set for access rights on an asset kind.
        /// </summary>
        public class cDruhMajetku
        {
            public cDruhMajetku()
            {
            }

            #region public struct Opravneni
            //------------------------------------------------------------------------------
            public struct Opravneni
            {
                /// <summary>
                /// Codes "R" and "U".
                /// </summary>
                public static string Reditel
                {
                    get { return "R"; }
                }
                public static string Uzivatel
                {
                    get { return "U"; }
                }
                /// <summary>
                /// Returns lower-case names, "ředitel" for "R" and "uživatel" for "U".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "R":return "ředitel";break;
                            case "U":return "uživatel";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cDruhPoDokladu
         
        /// <summary>
        /// Two code sets: direction of the document (TypDruhu) and payment method (TypUhrady).
        /// </summary>
        public class cDruhPoDokladu
        {
            public cDruhPoDokladu()
            {
            }

            #region public struct TypDruhu
            //------------------------------------------------------------------------------
            public struct TypDruhu
            {
                /// <summary>
                /// "P" is Prijem in this set.
                /// </summary>
                public static string Prijem
                {
                    get { return "P"; }
                }
                public static string Vydej
                {
                    get { return "V"; }
                }
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "P":return "Příjem";break;
                            case "V":return "Výdej";break;
                    }
                
                return "";
                }
            }
            #endregion
            #region public struct TypUhrady
            //------------------------------------------------------------------------------
            public struct TypUhrady
            {
                /// <summary>
                /// "P" is reused for Pokladna here, so the same letter has different meanings in
                /// TypDruhu and TypUhrady.
                /// </summary>
                public static string Banka
                {
                    get { return "B"; }
                }
                public static string Pokladna
                {
                    get { return "P"; }
                }
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "B":return "Banka";break;
                            case "P":return "Pokladna";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cDuhFaPrijatyDoklad
         
        /// <summary>
        /// One code set describing the character of a received document.
        /// </summary>
        public class cDuhFaPrijatyDoklad
        {
            public cDuhFaPrijatyDoklad()
            {
            }

            #region public struct Charakter
            //------------------------------------------------------------------------------
            public struct Charakter
            {
                /// <summary>
                /// Codes "O", "I" and "E".
                /// </summary>
                public static string Oboji
                {
                    get { return "O"; }
                }
                public static string Interni
                {
                    get { return "I"; }
                }
                public static string Externi
                {
                    get { return "E"; }
                }
                /// <summary>
                /// For example "O" gives "Obojí".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "O":return "Obojí";break;
                            case "I":return "Interní";break;
                            case "E":return "Externí";break;
                    }
                
                return "";
                }
            }
            #endregion
        }
        #endregion
        #region class cEFEkologickaFaktura
         
        public partial class cEFEkologickaFaktura
        {
            /// <summary>
            /// This class is declared partial; like the others, its constructor is empty and its
            /// code set is reached statically.
            /// </summary>
            public cEFEkologickaFaktura()
            {
            }

            #region public struct DruhFaktury
            //------------------------------------------------------------------------------
            public struct DruhFaktury
            {
                /// <summary>
                /// DruhFaktury has seven codes; several are not initials, for example
                /// Aktualizovana_analyza_rizik is "B", Supervize is "V" and Ruzne is "X".
                /// </summary>
                public static string Sanace
                {
                    get { return "S"; }
                }
                public static string Analyza_rizik
                {
                    get { return "A"; }
                }
                public static string Aktualizovana_analyza_rizik
                {
                    get { return "B"; }
                }
                public static string Supervize
                {
                    get { return "V"; }
                }
                public static string Oponentura
                {
                    get { return "O"; }
                }
                /// <summary>
                /// Kon returns "K".
                /// </summary>
                public static string Kon
                {
                    get { return "K"; }
                }
                public static string Ruzne
                {
                    get { return "X"; }
                }
                /// <summary>
                /// Seven cases, for example "B" gives "Aktualizovaná analýza rizik" and "K" gives
                /// "Kon".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                        switch(zkratka)
                        {
                            case "S":return "Sanace";break;
                            case "A":return "Analýza rizik";break;
                            case "B":return "Aktualizovaná analýza rizik";break;
                            case "V":return "Supervize";break;
                            case "O":return "Oponentura";break;
                            case "K":return "Kon";break;
                            case "X":return "Různé";break;
                    }
                
                // Fallback for any other text, including null or lower-case codes.
                return "";
                }
            }
            #endregion
        }
        #endregion
    }
}
