namespace PDFShared {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SharedGlobalStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SharedGlobalStrings() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PDFShared.SharedGlobalStrings", typeof(SharedGlobalStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        internal static string Abbrechen {
            get {
                return ResourceManager.GetString("Abbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abfrage ähnelt.
        /// </summary>
        internal static string Abfrage {
            get {
                return ResourceManager.GetString("Abfrage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Abfrageergebnis enthält keinen Text ähnelt.
        /// </summary>
        internal static string AbfrageEnthältKeinenText {
            get {
                return ResourceManager.GetString("AbfrageEnthältKeinenText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Abfrageergebnis ist nicht unterscheidbar ähnelt.
        /// </summary>
        internal static string AbfrageergebnisIstNichtUnterscheidbar {
            get {
                return ResourceManager.GetString("AbfrageergebnisIstNichtUnterscheidbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abfrage mit Liste ähnelt.
        /// </summary>
        internal static string AbfrageMitListe {
            get {
                return ResourceManager.GetString("AbfrageMitListe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abfrage mit Liste: Datei nicht gefunden ähnelt.
        /// </summary>
        internal static string AbfrageMitListeDateiNichtGefunden {
            get {
                return ResourceManager.GetString("AbfrageMitListeDateiNichtGefunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abfrage mit Liste: Dynamische Liste nicht gefunden ähnelt.
        /// </summary>
        internal static string AbfrageMitListeDynamischeListeNichtGefunden {
            get {
                return ResourceManager.GetString("AbfrageMitListeDynamischeListeNichtGefunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abfrage mit Liste: Fehler beim Lesen der Datei ähnelt.
        /// </summary>
        internal static string AbfrageMitListeFehlerBeimLesenDerDatei {
            get {
                return ResourceManager.GetString("AbfrageMitListeFehlerBeimLesenDerDatei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abfrage mit Liste: Liste ist leer ähnelt.
        /// </summary>
        internal static string AbfrageMitListeListeIstLeer {
            get {
                return ResourceManager.GetString("AbfrageMitListeListeIstLeer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abfrage mit Liste: Trennzeichen ist leer ähnelt.
        /// </summary>
        internal static string AbfrageMitListeTrennzeichenIstLeer {
            get {
                return ResourceManager.GetString("AbfrageMitListeTrennzeichenIstLeer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abfrage mit Liste: Ungültige Einträge ähnelt.
        /// </summary>
        internal static string AbfrageMitListeUngültigeEinträge {
            get {
                return ResourceManager.GetString("AbfrageMitListeUngültigeEinträge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abgekürzter Firmenname ähnelt.
        /// </summary>
        internal static string AbgekürzterFirmenname {
            get {
                return ResourceManager.GetString("AbgekürzterFirmenname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktiv ähnelt.
        /// </summary>
        internal static string Aktiv {
            get {
                return ResourceManager.GetString("Aktiv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktueller Pfad ähnelt.
        /// </summary>
        internal static string AktuellerPfad {
            get {
                return ResourceManager.GetString("AktuellerPfad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Dateien existieren ähnelt.
        /// </summary>
        internal static string AlleDateienExistieren {
            get {
                return ResourceManager.GetString("AlleDateienExistieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Ereignisse anzeigen ähnelt.
        /// </summary>
        internal static string AlleEreignisseAnzeigen {
            get {
                return ResourceManager.GetString("AlleEreignisseAnzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Seiten ähnelt.
        /// </summary>
        internal static string AlleSeiten {
            get {
                return ResourceManager.GetString("AlleSeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Allgemeiner Fehler ähnelt.
        /// </summary>
        internal static string AllgemeinerFehler {
            get {
                return ResourceManager.GetString("AllgemeinerFehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alphanumerisch ähnelt.
        /// </summary>
        internal static string Alphanumerisch {
            get {
                return ResourceManager.GetString("Alphanumerisch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Andere ähnelt.
        /// </summary>
        internal static string Andere {
            get {
                return ResourceManager.GetString("Andere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Änderungsdatum ähnelt.
        /// </summary>
        internal static string Änderungsdatum {
            get {
                return ResourceManager.GetString("Änderungsdatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anhänge speichern ähnelt.
        /// </summary>
        internal static string AnhaengeSpeichern {
            get {
                return ResourceManager.GetString("AnhaengeSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anhang ähnelt.
        /// </summary>
        internal static string Anhang {
            get {
                return ResourceManager.GetString("Anhang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anhänge ähnelt.
        /// </summary>
        internal static string Anhänge {
            get {
                return ResourceManager.GetString("Anhänge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anhänge ersetzt ähnelt.
        /// </summary>
        internal static string AnhängeErsetzt {
            get {
                return ResourceManager.GetString("AnhängeErsetzt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anhänge gedruckt ähnelt.
        /// </summary>
        internal static string AnhängeGedruckt {
            get {
                return ResourceManager.GetString("AnhängeGedruckt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anhänge gespeichert ähnelt.
        /// </summary>
        internal static string AnhängeGespeichert {
            get {
                return ResourceManager.GetString("AnhängeGespeichert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anhangsanzahl ähnelt.
        /// </summary>
        internal static string Anhangsanzahl {
            get {
                return ResourceManager.GetString("Anhangsanzahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anhangsanzahl ist ungültig ähnelt.
        /// </summary>
        internal static string AnhangsanzahlUngültig {
            get {
                return ResourceManager.GetString("AnhangsanzahlUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anhangsname ähnelt.
        /// </summary>
        internal static string Anhangsname {
            get {
                return ResourceManager.GetString("Anhangsname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anhang speichern ähnelt.
        /// </summary>
        internal static string AnhangSpeichern {
            get {
                return ResourceManager.GetString("AnhangSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlage ersetzt ähnelt.
        /// </summary>
        internal static string AnlageErsetzt {
            get {
                return ResourceManager.GetString("AnlageErsetzt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlage gedruckt ähnelt.
        /// </summary>
        internal static string AnlageGedruckt {
            get {
                return ResourceManager.GetString("AnlageGedruckt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlage gespeichert ähnelt.
        /// </summary>
        internal static string AnlageGespeichert {
            get {
                return ResourceManager.GetString("AnlageGespeichert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlagenliste enthält Dopplungen. Gefunden in:
        ///{0} ähnelt.
        /// </summary>
        internal static string AnlagenlisteEnthältDopplungen {
            get {
                return ResourceManager.GetString("AnlagenlisteEnthältDopplungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlage weiterverarbeitet ähnelt.
        /// </summary>
        internal static string AnlageWeiterverarbeitet {
            get {
                return ResourceManager.GetString("AnlageWeiterverarbeitet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anpassen ähnelt.
        /// </summary>
        internal static string Anpassen {
            get {
                return ResourceManager.GetString("Anpassen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die an Position X ähnelt.
        /// </summary>
        internal static string anPositionX {
            get {
                return ResourceManager.GetString("anPositionX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antwort gesendet ähnelt.
        /// </summary>
        internal static string AntwortGesendet {
            get {
                return ResourceManager.GetString("AntwortGesendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anwendung ähnelt.
        /// </summary>
        internal static string Anwendung {
            get {
                return ResourceManager.GetString("Anwendung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl der Zeichen ähnelt.
        /// </summary>
        internal static string AnzahlDerZeichen {
            get {
                return ResourceManager.GetString("AnzahlDerZeichen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl der Zeilen ähnelt.
        /// </summary>
        internal static string AnzahlDerZeilen {
            get {
                return ResourceManager.GetString("AnzahlDerZeilen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachricht ähnelt.
        /// </summary>
        internal static string APPNachricht {
            get {
                return ResourceManager.GetString("APPNachricht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status ähnelt.
        /// </summary>
        internal static string APPStatus {
            get {
                return ResourceManager.GetString("APPStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufgabe ähnelt.
        /// </summary>
        internal static string Aufgabe {
            get {
                return ResourceManager.GetString("Aufgabe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufgeteilte Dokumente ähnelt.
        /// </summary>
        internal static string AufgeteilteDokumente {
            get {
                return ResourceManager.GetString("AufgeteilteDokumente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgewähltes Profil löschen ähnelt.
        /// </summary>
        internal static string AusgewähltesProfilLöschen {
            get {
                return ResourceManager.GetString("AusgewähltesProfilLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatische Antwort bei erfolgreicher Anhangsverarbeitung ähnelt.
        /// </summary>
        internal static string AutomatischeAntwortErfolgreicheVerarbeitung {
            get {
                return ResourceManager.GetString("AutomatischeAntwortErfolgreicheVerarbeitung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatische Antwort bei fehlendem Anhang ähnelt.
        /// </summary>
        internal static string AutomatischeAntwortFehlendeAnhänge {
            get {
                return ResourceManager.GetString("AutomatischeAntwortFehlendeAnhänge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Autor ähnelt.
        /// </summary>
        internal static string Autor {
            get {
                return ResourceManager.GetString("Autor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beispieltitel ähnelt.
        /// </summary>
        internal static string Beispieltitel {
            get {
                return ResourceManager.GetString("Beispieltitel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benachrichtigungen ähnelt.
        /// </summary>
        internal static string Benachrichtigungen {
            get {
                return ResourceManager.GetString("Benachrichtigungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benachrichtigung gesendet ähnelt.
        /// </summary>
        internal static string BenachrichtigungGesendet {
            get {
                return ResourceManager.GetString("BenachrichtigungGesendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzerdefinierter Maßstab ähnelt.
        /// </summary>
        internal static string BenutzerdefinierterMaßstab {
            get {
                return ResourceManager.GetString("BenutzerdefinierterMaßstab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzerdefinierter Text ähnelt.
        /// </summary>
        internal static string BenutzerdefinierterText {
            get {
                return ResourceManager.GetString("BenutzerdefinierterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bereich der Fundstelle ähnelt.
        /// </summary>
        internal static string BereichDerFundstelle {
            get {
                return ResourceManager.GetString("BereichDerFundstelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bericht ähnelt.
        /// </summary>
        internal static string Bericht {
            get {
                return ResourceManager.GetString("Bericht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestätigen ähnelt.
        /// </summary>
        internal static string Bestätigen {
            get {
                return ResourceManager.GetString("Bestätigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die purchase.aspx ähnelt.
        /// </summary>
        internal static string BestellenAspx {
            get {
                return ResourceManager.GetString("BestellenAspx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betreff ähnelt.
        /// </summary>
        internal static string Betreff {
            get {
                return ResourceManager.GetString("Betreff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betreff Präfix hinzufügen ähnelt.
        /// </summary>
        internal static string BetreffPräfixHinzufügen {
            get {
                return ResourceManager.GetString("BetreffPräfixHinzufügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die bis hinter dem Schlüsselwort ähnelt.
        /// </summary>
        internal static string bisHinterSchlüsselwort {
            get {
                return ResourceManager.GetString("bisHinterSchlüsselwort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bis Seite ähnelt.
        /// </summary>
        internal static string BisSeite {
            get {
                return ResourceManager.GetString("BisSeite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die bis Seitenrand ähnelt.
        /// </summary>
        internal static string bisSeitenrand {
            get {
                return ResourceManager.GetString("bisSeitenrand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die bis vor dem Schlüsselwort ähnelt.
        /// </summary>
        internal static string bisVorSchlüsselwort {
            get {
                return ResourceManager.GetString("bisVorSchlüsselwort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte wählen ähnelt.
        /// </summary>
        internal static string BitteWählen {
            get {
                return ResourceManager.GetString("BitteWählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Breite in Zoll ähnelt.
        /// </summary>
        internal static string BreiteInZoll {
            get {
                return ResourceManager.GetString("BreiteInZoll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Buchstabe ähnelt.
        /// </summary>
        internal static string Buchstabe {
            get {
                return ResourceManager.GetString("Buchstabe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Anhalten des Dienstes Service Control Manager steht aus. ähnelt.
        /// </summary>
        internal static string DasAnhaltenDesDienstesStehtAus {
            get {
                return ResourceManager.GetString("DasAnhaltenDesDienstesStehtAus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei ähnelt.
        /// </summary>
        internal static string Datei {
            get {
                return ResourceManager.GetString("Datei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateiänderungsdatum ähnelt.
        /// </summary>
        internal static string DateiÄnderungsdatum {
            get {
                return ResourceManager.GetString("DateiÄnderungsdatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateiänderungsdatum ist ungültig ähnelt.
        /// </summary>
        internal static string DateiänderungsdatumUngültig {
            get {
                return ResourceManager.GetString("DateiänderungsdatumUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei aufteilen ähnelt.
        /// </summary>
        internal static string DateiAufteilen {
            get {
                return ResourceManager.GetString("DateiAufteilen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei drucken ähnelt.
        /// </summary>
        internal static string DateiDrucken {
            get {
                return ResourceManager.GetString("DateiDrucken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei einlesen ähnelt.
        /// </summary>
        internal static string DateiEinlesen {
            get {
                return ResourceManager.GetString("DateiEinlesen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateien existieren nicht ähnelt.
        /// </summary>
        internal static string DateienExistierenNicht {
            get {
                return ResourceManager.GetString("DateienExistierenNicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateien gedruckt ähnelt.
        /// </summary>
        internal static string DateienGedruckt {
            get {
                return ResourceManager.GetString("DateienGedruckt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateien gespeichert ähnelt.
        /// </summary>
        internal static string DateienGespeichert {
            get {
                return ResourceManager.GetString("DateienGespeichert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateien mit Status ähnelt.
        /// </summary>
        internal static string DateienMitStatus {
            get {
                return ResourceManager.GetString("DateienMitStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateien versendet ähnelt.
        /// </summary>
        internal static string DateienVersendet {
            get {
                return ResourceManager.GetString("DateienVersendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateierstelldatum ähnelt.
        /// </summary>
        internal static string DateiErstelldatum {
            get {
                return ResourceManager.GetString("DateiErstelldatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateierstellungsdatum ähnelt.
        /// </summary>
        internal static string Dateierstellungsdatum {
            get {
                return ResourceManager.GetString("Dateierstellungsdatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateierstellungsdatum ist ungültig ähnelt.
        /// </summary>
        internal static string DateierstellungsdatumUngültig {
            get {
                return ResourceManager.GetString("DateierstellungsdatumUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei existiert nicht mehr ähnelt.
        /// </summary>
        internal static string DateiExistiertNichtMehr {
            get {
                return ResourceManager.GetString("DateiExistiertNichtMehr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei gedruckt ähnelt.
        /// </summary>
        internal static string DateiGedruckt {
            get {
                return ResourceManager.GetString("DateiGedruckt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei gesendet ähnelt.
        /// </summary>
        internal static string DateiGesendet {
            get {
                return ResourceManager.GetString("DateiGesendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateigröße ähnelt.
        /// </summary>
        internal static string Dateigröße {
            get {
                return ResourceManager.GetString("Dateigröße", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateigröße ist ungültig ähnelt.
        /// </summary>
        internal static string DateigrößeUngültig {
            get {
                return ResourceManager.GetString("DateigrößeUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateiinformationen ähnelt.
        /// </summary>
        internal static string Dateiinformationen {
            get {
                return ResourceManager.GetString("Dateiinformationen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateiinformationen verwenden ähnelt.
        /// </summary>
        internal static string DateiinformationenVerwenden {
            get {
                return ResourceManager.GetString("DateiinformationenVerwenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei kopieren ähnelt.
        /// </summary>
        internal static string DateiKopieren {
            get {
                return ResourceManager.GetString("DateiKopieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei kopiert ähnelt.
        /// </summary>
        internal static string DateiKopiert {
            get {
                return ResourceManager.GetString("DateiKopiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateiname ähnelt.
        /// </summary>
        internal static string Dateiname {
            get {
                return ResourceManager.GetString("Dateiname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateiname DNC ist ungültig ähnelt.
        /// </summary>
        internal static string DateinameDNCUngültig {
            get {
                return ResourceManager.GetString("DateinameDNCUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateiname ist ungültig ähnelt.
        /// </summary>
        internal static string DateinameUngültig {
            get {
                return ResourceManager.GetString("DateinameUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei überprüfen ähnelt.
        /// </summary>
        internal static string DateiÜberprüfen {
            get {
                return ResourceManager.GetString("DateiÜberprüfen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei umbenannt in ähnelt.
        /// </summary>
        internal static string DateiUmbenanntIn {
            get {
                return ResourceManager.GetString("DateiUmbenanntIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei umbenennen ähnelt.
        /// </summary>
        internal static string DateiUmbenennen {
            get {
                return ResourceManager.GetString("DateiUmbenennen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei verschieben ähnelt.
        /// </summary>
        internal static string DateiVerschieben {
            get {
                return ResourceManager.GetString("DateiVerschieben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei verschoben ähnelt.
        /// </summary>
        internal static string DateiVerschoben {
            get {
                return ResourceManager.GetString("DateiVerschoben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei versenden ähnelt.
        /// </summary>
        internal static string DateiVersenden {
            get {
                return ResourceManager.GetString("DateiVersenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei versendet an ähnelt.
        /// </summary>
        internal static string DateiVersendetAn {
            get {
                return ResourceManager.GetString("DateiVersendetAn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateiversendungen ähnelt.
        /// </summary>
        internal static string Dateiversendungen {
            get {
                return ResourceManager.GetString("Dateiversendungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei weiterverarbeitet ähnelt.
        /// </summary>
        internal static string DateiWeiterverarbeitet {
            get {
                return ResourceManager.GetString("DateiWeiterverarbeitet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daten aus Dokumententext ermitteln ähnelt.
        /// </summary>
        internal static string DatenAusDokumententextErmitteln {
            get {
                return ResourceManager.GetString("DatenAusDokumententextErmitteln", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datum ähnelt.
        /// </summary>
        internal static string Datum {
            get {
                return ResourceManager.GetString("Datum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Datum kann nicht konvertiert werden ähnelt.
        /// </summary>
        internal static string DatumKannNichtKonvertiertWerden {
            get {
                return ResourceManager.GetString("DatumKannNichtKonvertiertWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Datum liegt nicht zwischen x und y ähnelt.
        /// </summary>
        internal static string DatumLiegtNichtZwischen {
            get {
                return ResourceManager.GetString("DatumLiegtNichtZwischen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung ähnelt.
        /// </summary>
        internal static string DebugMeldung {
            get {
                return ResourceManager.GetString("DebugMeldung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die den Text ähnelt.
        /// </summary>
        internal static string denText {
            get {
                return ResourceManager.GetString("denText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Testzeitraum ist abgelaufen für den ähnelt.
        /// </summary>
        internal static string DerTestzeitraumIstAbgelaufenFürDen {
            get {
                return ResourceManager.GetString("DerTestzeitraumIstAbgelaufenFürDen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Details ähnelt.
        /// </summary>
        internal static string Details {
            get {
                return ResourceManager.GetString("Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Di ähnelt.
        /// </summary>
        internal static string Di {
            get {
                return ResourceManager.GetString("Di", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Änderung des Benutzersprache erfordert einen Neustart des Programms. ähnelt.
        /// </summary>
        internal static string DieÄnderungDerSpracheErfordertEinenNeustartDesProgramms {
            get {
                return ResourceManager.GetString("DieÄnderungDerSpracheErfordertEinenNeustartDesProgramms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Demo-Version ist auf drei eingestellt. Sie kann bis zu drei Schritte anzeigen und drei Eingabedateien verarbeiten. Die 100 Seiten-Begrenzung ist aufgehoben. ähnelt.
        /// </summary>
        internal static string DieDemoVersionIstAufDrei {
            get {
                return ResourceManager.GetString("DieDemoVersionIstAufDrei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Fortsetzung des Dienstes Service Control Manager steht aus. ähnelt.
        /// </summary>
        internal static string DieFortsetzungDesDienstesStehtAus {
            get {
                return ResourceManager.GetString("DieFortsetzungDesDienstesStehtAus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die letzten 30 Tage ähnelt.
        /// </summary>
        internal static string DieLetztenXTage {
            get {
                return ResourceManager.GetString("DieLetztenXTage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Digitale Signatur beibehalten ähnelt.
        /// </summary>
        internal static string DigitaleSignaturBeibehalten {
            get {
                return ResourceManager.GetString("DigitaleSignaturBeibehalten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Do ähnelt.
        /// </summary>
        internal static string Do {
            get {
                return ResourceManager.GetString("Do", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumententext ähnelt.
        /// </summary>
        internal static string Dokumententext {
            get {
                return ResourceManager.GetString("Dokumententext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumententext abfragen ähnelt.
        /// </summary>
        internal static string DokumententextAbfrage {
            get {
                return ResourceManager.GetString("DokumententextAbfrage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumententext Position. ähnelt.
        /// </summary>
        internal static string DokumententextPosition {
            get {
                return ResourceManager.GetString("DokumententextPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumenttext Schlüsselwort ähnelt.
        /// </summary>
        internal static string DokumententextSchlüsselwort {
            get {
                return ResourceManager.GetString("DokumententextSchlüsselwort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drucken ähnelt.
        /// </summary>
        internal static string Drucken {
            get {
                return ResourceManager.GetString("Drucken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drucker ähnelt.
        /// </summary>
        internal static string Drucker {
            get {
                return ResourceManager.GetString("Drucker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die durch den Regex-Treffer ähnelt.
        /// </summary>
        internal static string durchDasRegexErgebnis {
            get {
                return ResourceManager.GetString("durchDasRegexErgebnis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die durch den Text ähnelt.
        /// </summary>
        internal static string durchDenText {
            get {
                return ResourceManager.GetString("durchDenText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenen Vorschaudateinamen festlegen ähnelt.
        /// </summary>
        internal static string EigenenVorschaudateinamenFestlegen {
            get {
                return ResourceManager.GetString("EigenenVorschaudateinamenFestlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Elternordnername Ebene ähnelt.
        /// </summary>
        internal static string ElternordnernameEbene {
            get {
                return ResourceManager.GetString("ElternordnernameEbene", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail ähnelt.
        /// </summary>
        internal static string Email {
            get {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail-Daten ähnelt.
        /// </summary>
        internal static string EmailDaten {
            get {
                return ResourceManager.GetString("EmailDaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail-Empfänger ähnelt.
        /// </summary>
        internal static string EmailEmpfänger {
            get {
                return ResourceManager.GetString("EmailEmpfänger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail existiert nicht mehr ähnelt.
        /// </summary>
        internal static string EmailExistiertNichtMehr {
            get {
                return ResourceManager.GetString("EmailExistiertNichtMehr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail-Informationen konnten nicht zugeordnet werden ähnelt.
        /// </summary>
        internal static string EmailInformationenKonntenNichtZugeordnetWerden {
            get {
                return ResourceManager.GetString("EmailInformationenKonntenNichtZugeordnetWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail ist digital signiert ähnelt.
        /// </summary>
        internal static string EmailIstDigitalSigniert {
            get {
                return ResourceManager.GetString("EmailIstDigitalSigniert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail beantwortet bei erfolgreicher Anhangsverarbeitung ähnelt.
        /// </summary>
        internal static string EMailsBeantwortetErfolgreicheVerarbeitung {
            get {
                return ResourceManager.GetString("EMailsBeantwortetErfolgreicheVerarbeitung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail beantwortet bei fehlendem Anhang ähnelt.
        /// </summary>
        internal static string EmailsBeantwortetFehlenderAnhang {
            get {
                return ResourceManager.GetString("EmailsBeantwortetFehlenderAnhang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mails weitergeleitet ähnelt.
        /// </summary>
        internal static string EMailsWeitergeleitet {
            get {
                return ResourceManager.GetString("EMailsWeitergeleitet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Endung ähnelt.
        /// </summary>
        internal static string Endung {
            get {
                return ResourceManager.GetString("Endung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Den Regex-Treffer entfernen ähnelt.
        /// </summary>
        internal static string EntferneDasRegexErgebnis {
            get {
                return ResourceManager.GetString("EntferneDasRegexErgebnis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Den Text entfernen ähnelt.
        /// </summary>
        internal static string EntferneDenText {
            get {
                return ResourceManager.GetString("EntferneDenText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Den Text von Anfang bis zum Schlüsselwort entfernen. ähnelt.
        /// </summary>
        internal static string EntferneDenTextAb {
            get {
                return ResourceManager.GetString("EntferneDenTextAb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Den Text bis zum Schlüsselwort entfernen. ähnelt.
        /// </summary>
        internal static string EntferneDenTextBis {
            get {
                return ResourceManager.GetString("EntferneDenTextBis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Den Text bis zum Schlüsselwort und das Schlüsselwort entfernen. ähnelt.
        /// </summary>
        internal static string EntferneDenTextHinter {
            get {
                return ResourceManager.GetString("EntferneDenTextHinter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Den Text ab dem Schlüsselwort entfernen. ähnelt.
        /// </summary>
        internal static string EntferneDenTextVor {
            get {
                return ResourceManager.GetString("EntferneDenTextVor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die ersten/ letzten x Zeichen entfernen ähnelt.
        /// </summary>
        internal static string EntferneDieErstenLetztenXZeichen {
            get {
                return ResourceManager.GetString("EntferneDieErstenLetztenXZeichen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeilen, die den Regex-Treffer enthalten, entfernen ähnelt.
        /// </summary>
        internal static string EntferneZeilenDieDenRegexErfüllen {
            get {
                return ResourceManager.GetString("EntferneZeilenDieDenRegexErfüllen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeilen, die nicht zum Regex-Treffer passen, entfernen ähnelt.
        /// </summary>
        internal static string EntferneZeilenDieDenRegexNichtErfüllen {
            get {
                return ResourceManager.GetString("EntferneZeilenDieDenRegexNichtErfüllen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeilen, die den Text enthalten, entfernen ähnelt.
        /// </summary>
        internal static string EntferneZeilenDieDenTextEnthalten {
            get {
                return ResourceManager.GetString("EntferneZeilenDieDenTextEnthalten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeilen, die den Text nicht enthalten, entfernen ähnelt.
        /// </summary>
        internal static string EntferneZeilenDieDenTextNichtEnthalten {
            get {
                return ResourceManager.GetString("EntferneZeilenDieDenTextNichtEnthalten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeilen, die keinen Text enthalten, entfernen ähnelt.
        /// </summary>
        internal static string EntferneZeilenOhneText {
            get {
                return ResourceManager.GetString("EntferneZeilenOhneText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeile x entfernen ähnelt.
        /// </summary>
        internal static string EntferneZeileNrX {
            get {
                return ResourceManager.GetString("EntferneZeileNrX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die enthält ähnelt.
        /// </summary>
        internal static string Enthält {
            get {
                return ResourceManager.GetString("Enthält", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die enthält nicht ähnelt.
        /// </summary>
        internal static string EnthältNicht {
            get {
                return ResourceManager.GetString("EnthältNicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entschlüsselung ähnelt.
        /// </summary>
        internal static string Entschlüsselung {
            get {
                return ResourceManager.GetString("Entschlüsselung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erfolg ähnelt.
        /// </summary>
        internal static string Erfolg {
            get {
                return ResourceManager.GetString("Erfolg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erfolgreiche Verarbeitung ähnelt.
        /// </summary>
        internal static string ErfolgreicheVerarbeitung {
            get {
                return ResourceManager.GetString("ErfolgreicheVerarbeitung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erfolgreiche Verarbeitungen ähnelt.
        /// </summary>
        internal static string ErfolgreicheVerarbeitungen {
            get {
                return ResourceManager.GetString("ErfolgreicheVerarbeitungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der ermittelte Datenbereich ist ungültig.
        ///
        ///{0} ähnelt.
        /// </summary>
        internal static string ErmittelterDatenbereichsIstUngültig {
            get {
                return ResourceManager.GetString("ErmittelterDatenbereichsIstUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Den Regex-Treffer ersetzen ähnelt.
        /// </summary>
        internal static string ErsetzeDasRegexErgebnis {
            get {
                return ResourceManager.GetString("ErsetzeDasRegexErgebnis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Den Text ersetzen ähnelt.
        /// </summary>
        internal static string ErsetzeDenText {
            get {
                return ResourceManager.GetString("ErsetzeDenText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Den Text von Anfang bis zum Schlüsselwort ersetzen. ähnelt.
        /// </summary>
        internal static string ErsetzeDenTextAb {
            get {
                return ResourceManager.GetString("ErsetzeDenTextAb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Den Text bis zum Schlüsselwort ersetzen. ähnelt.
        /// </summary>
        internal static string ErsetzeDenTextBis {
            get {
                return ResourceManager.GetString("ErsetzeDenTextBis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Den Text bis zum Schlüsselwort und das Schlüsselwort ersetzen. ähnelt.
        /// </summary>
        internal static string ErsetzeDenTextHinter {
            get {
                return ResourceManager.GetString("ErsetzeDenTextHinter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Den Text ab dem Schlüsselwort ersetzen. ähnelt.
        /// </summary>
        internal static string ErsetzeDenTextVor {
            get {
                return ResourceManager.GetString("ErsetzeDenTextVor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die ersten/ letzten x Zeichen ersetzen ähnelt.
        /// </summary>
        internal static string ErsetzeDieErstenLetztenXZeichen {
            get {
                return ResourceManager.GetString("ErsetzeDieErstenLetztenXZeichen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Durch den Regex-Treffer ersetzen ähnelt.
        /// </summary>
        internal static string ErsetzeDurchDasRegexErgebnis {
            get {
                return ResourceManager.GetString("ErsetzeDurchDasRegexErgebnis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Durch den Text ersetzen ähnelt.
        /// </summary>
        internal static string ErsetzeDurchDenText {
            get {
                return ResourceManager.GetString("ErsetzeDurchDenText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeilenumbrüche ersetzen ähnelt.
        /// </summary>
        internal static string ErsetzeZeilenumbrüche {
            get {
                return ResourceManager.GetString("ErsetzeZeilenumbrüche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ersetzte Anhänge ähnelt.
        /// </summary>
        internal static string ErsetzteAnhänge {
            get {
                return ResourceManager.GetString("ErsetzteAnhänge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstelldatum ähnelt.
        /// </summary>
        internal static string Erstelldatum {
            get {
                return ResourceManager.GetString("Erstelldatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bericht erstellen ähnelt.
        /// </summary>
        internal static string ErstelleBericht {
            get {
                return ResourceManager.GetString("ErstelleBericht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sicherung erstellen ähnelt.
        /// </summary>
        internal static string ErstelleSicherung {
            get {
                return ResourceManager.GetString("ErstelleSicherung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellte Kopien ähnelt.
        /// </summary>
        internal static string ErstellteKopien {
            get {
                return ResourceManager.GetString("ErstellteKopien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellt mit ähnelt.
        /// </summary>
        internal static string ErstelltMit {
            get {
                return ResourceManager.GetString("ErstelltMit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erste Seite ähnelt.
        /// </summary>
        internal static string ErsteSeite {
            get {
                return ResourceManager.GetString("ErsteSeite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstes Zeichen ähnelt.
        /// </summary>
        internal static string ErstesZeichen {
            get {
                return ResourceManager.GetString("ErstesZeichen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es verbleiben noch x Tage zum Testen ähnelt.
        /// </summary>
        internal static string EsVerbleibenNochTageZumTesten {
            get {
                return ResourceManager.GetString("EsVerbleibenNochTageZumTesten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die eula.aspx ähnelt.
        /// </summary>
        internal static string EulaAspx {
            get {
                return ResourceManager.GetString("EulaAspx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Extrahiere Zeilen x bis y ähnelt.
        /// </summary>
        internal static string ExtrahiereZeilenNrXBisY {
            get {
                return ResourceManager.GetString("ExtrahiereZeilenNrXBisY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Extrakt gespeichert ähnelt.
        /// </summary>
        internal static string ExtraktGespeichert {
            get {
                return ResourceManager.GetString("ExtraktGespeichert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Extrakt speichern ähnelt.
        /// </summary>
        internal static string ExtraktSpeichern {
            get {
                return ResourceManager.GetString("ExtraktSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Falsches Passwort für PDF-Datei ähnelt.
        /// </summary>
        internal static string FalschesPasswortFürPDFDatei {
            get {
                return ResourceManager.GetString("FalschesPasswortFürPDFDatei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        internal static string Fehler {
            get {
                return ResourceManager.GetString("Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler bei ähnelt.
        /// </summary>
        internal static string FehlerBei {
            get {
                return ResourceManager.GetString("FehlerBei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Aufteilen ähnelt.
        /// </summary>
        internal static string FehlerBeimAufteilen {
            get {
                return ResourceManager.GetString("FehlerBeimAufteilen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Drucken ähnelt.
        /// </summary>
        internal static string FehlerBeimDrucken {
            get {
                return ResourceManager.GetString("FehlerBeimDrucken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Duplizieren des Profils ähnelt.
        /// </summary>
        internal static string FehlerBeimDuplizierenDesProfils {
            get {
                return ResourceManager.GetString("FehlerBeimDuplizierenDesProfils", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Ermitteln der Seitennummer ähnelt.
        /// </summary>
        internal static string FehlerBeimErmittelnDerSeitennummer {
            get {
                return ResourceManager.GetString("FehlerBeimErmittelnDerSeitennummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Ermitteln des Kopiezielordners ähnelt.
        /// </summary>
        internal static string FehlerBeimErmittelnDesKopiezielordners {
            get {
                return ResourceManager.GetString("FehlerBeimErmittelnDesKopiezielordners", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Ermitteln des Zielordners ähnelt.
        /// </summary>
        internal static string FehlerBeimErmittelnDesZielordners {
            get {
                return ResourceManager.GetString("FehlerBeimErmittelnDesZielordners", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Erzeugen der Kopie ähnelt.
        /// </summary>
        internal static string FehlerBeimErzeugenDerKopie {
            get {
                return ResourceManager.GetString("FehlerBeimErzeugenDerKopie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Erzeugen des Verzeichnisses ähnelt.
        /// </summary>
        internal static string FehlerBeimErzeugenDesVerzeichnisses {
            get {
                return ResourceManager.GetString("FehlerBeimErzeugenDesVerzeichnisses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Kopieren ähnelt.
        /// </summary>
        internal static string FehlerBeimKopieren {
            get {
                return ResourceManager.GetString("FehlerBeimKopieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Kopieren der Datei ähnelt.
        /// </summary>
        internal static string FehlerBeimKopierenDerDatei {
            get {
                return ResourceManager.GetString("FehlerBeimKopierenDerDatei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden der bearbeiteten EMails ähnelt.
        /// </summary>
        internal static string FehlerBeimLadenDerBearbeitetenEmails {
            get {
                return ResourceManager.GetString("FehlerBeimLadenDerBearbeitetenEmails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden der Einstellungen ähnelt.
        /// </summary>
        internal static string FehlerBeimLadenDerEinstellungen {
            get {
                return ResourceManager.GetString("FehlerBeimLadenDerEinstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden der EMail-Kennnummern ähnelt.
        /// </summary>
        internal static string FehlerBeimLadenDerEMailKennnummern {
            get {
                return ResourceManager.GetString("FehlerBeimLadenDerEMailKennnummern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden der empfangenen EMails ähnelt.
        /// </summary>
        internal static string FehlerBeimLadenDerEmpfangenenEmails {
            get {
                return ResourceManager.GetString("FehlerBeimLadenDerEmpfangenenEmails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden der Entry-Datei ähnelt.
        /// </summary>
        internal static string FehlerBeimLadenDerEntryDatei {
            get {
                return ResourceManager.GetString("FehlerBeimLadenDerEntryDatei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden der Informationen zum Nachholen ähnelt.
        /// </summary>
        internal static string FehlerBeimLadenDerInformationenZumNachholen {
            get {
                return ResourceManager.GetString("FehlerBeimLadenDerInformationenZumNachholen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden der Log-Datei ähnelt.
        /// </summary>
        internal static string FehlerBeimLadenDerLogDatei {
            get {
                return ResourceManager.GetString("FehlerBeimLadenDerLogDatei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden der Logeinträge ähnelt.
        /// </summary>
        internal static string FehlerBeimLadenDerLogeinträge {
            get {
                return ResourceManager.GetString("FehlerBeimLadenDerLogeinträge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden der Optionen ähnelt.
        /// </summary>
        internal static string FehlerBeimLadenDerOptionen {
            get {
                return ResourceManager.GetString("FehlerBeimLadenDerOptionen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden der ppf.dll ähnelt.
        /// </summary>
        internal static string FehlerBeimLadenDerPpfDLL {
            get {
                return ResourceManager.GetString("FehlerBeimLadenDerPpfDLL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden der Profile ähnelt.
        /// </summary>
        internal static string FehlerBeimLadenDerProfile {
            get {
                return ResourceManager.GetString("FehlerBeimLadenDerProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FehlerBeimLadenDesPDFRenderers ähnelt.
        /// </summary>
        internal static string FehlerBeimLadenDesPDFRenderers {
            get {
                return ResourceManager.GetString("FehlerBeimLadenDesPDFRenderers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden des PostProcess-Profils: ähnelt.
        /// </summary>
        internal static string FehlerBeimLadenDesPostProcessProfils {
            get {
                return ResourceManager.GetString("FehlerBeimLadenDesPostProcessProfils", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden von Log-Daten ähnelt.
        /// </summary>
        internal static string FehlerBeimLadenVonLogDaten {
            get {
                return ResourceManager.GetString("FehlerBeimLadenVonLogDaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Lesen der Datei ähnelt.
        /// </summary>
        internal static string FehlerBeimLesenDerDatei {
            get {
                return ResourceManager.GetString("FehlerBeimLesenDerDatei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden der erfüllten Anforderungen ähnelt.
        /// </summary>
        internal static string FehlerBeimLesenDerErfülltenAnforderungen {
            get {
                return ResourceManager.GetString("FehlerBeimLesenDerErfülltenAnforderungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Lesen der Lizenzdatei ähnelt.
        /// </summary>
        internal static string FehlerBeimLesenDerLizenzdatei {
            get {
                return ResourceManager.GetString("FehlerBeimLesenDerLizenzdatei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Lesen der Metadaten: ähnelt.
        /// </summary>
        internal static string FehlerBeimLesenDerMetadaten {
            get {
                return ResourceManager.GetString("FehlerBeimLesenDerMetadaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Lesen der Seite ähnelt.
        /// </summary>
        internal static string FehlerBeimLesenDerSeiteNr {
            get {
                return ResourceManager.GetString("FehlerBeimLesenDerSeiteNr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Lesen des Dokumententextes ähnelt.
        /// </summary>
        internal static string FehlerBeimLesenDesDokumententextes {
            get {
                return ResourceManager.GetString("FehlerBeimLesenDesDokumententextes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Lesen einer Datei ähnelt.
        /// </summary>
        internal static string FehlerBeimLesenEinerDatei {
            get {
                return ResourceManager.GetString("FehlerBeimLesenEinerDatei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Lesen eines Ordners ähnelt.
        /// </summary>
        internal static string FehlerBeimLesenEinesOrdners {
            get {
                return ResourceManager.GetString("FehlerBeimLesenEinesOrdners", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Löschen der Datei ähnelt.
        /// </summary>
        internal static string FehlerBeimLöschenDerDatei {
            get {
                return ResourceManager.GetString("FehlerBeimLöschenDerDatei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Löschen der zu überschreibenden Datei ähnelt.
        /// </summary>
        internal static string FehlerBeimLöschenDerZuÜberschreibendenDatei {
            get {
                return ResourceManager.GetString("FehlerBeimLöschenDerZuÜberschreibendenDatei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Setzen der Zugriffsrechte ähnelt.
        /// </summary>
        internal static string FehlerBeimSetzenDerZugriffsrechte {
            get {
                return ResourceManager.GetString("FehlerBeimSetzenDerZugriffsrechte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FehlerBeimSichernDerAnwendungsdaten ähnelt.
        /// </summary>
        internal static string FehlerBeimSichernDerAnwendungsdaten {
            get {
                return ResourceManager.GetString("FehlerBeimSichernDerAnwendungsdaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Speichern ähnelt.
        /// </summary>
        internal static string FehlerBeimSpeichern {
            get {
                return ResourceManager.GetString("FehlerBeimSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Speichern der Anhänge ähnelt.
        /// </summary>
        internal static string FehlerBeimSpeichernDerAnhänge {
            get {
                return ResourceManager.GetString("FehlerBeimSpeichernDerAnhänge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Speichern der bearbeiteten EMails ähnelt.
        /// </summary>
        internal static string FehlerBeimSpeichernDerBearbeitetenEmails {
            get {
                return ResourceManager.GetString("FehlerBeimSpeichernDerBearbeitetenEmails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FehlerBeimSpeichern ähnelt.
        /// </summary>
        internal static string FehlerBeimSpeichernDerDatei {
            get {
                return ResourceManager.GetString("FehlerBeimSpeichernDerDatei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Speichern der Einstellungen ähnelt.
        /// </summary>
        internal static string FehlerBeimSpeichernDerEinstellungen {
            get {
                return ResourceManager.GetString("FehlerBeimSpeichernDerEinstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Speichern der E-Mail ähnelt.
        /// </summary>
        internal static string FehlerBeimSpeichernDerEmail {
            get {
                return ResourceManager.GetString("FehlerBeimSpeichernDerEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Speichern der empfangenen EMails ähnelt.
        /// </summary>
        internal static string FehlerBeimSpeichernDerEmpfangenenEmails {
            get {
                return ResourceManager.GetString("FehlerBeimSpeichernDerEmpfangenenEmails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Speichern der Informationen zum Nachholen ähnelt.
        /// </summary>
        internal static string FehlerBeimSpeichernDerInformationenZumNachholen {
            get {
                return ResourceManager.GetString("FehlerBeimSpeichernDerInformationenZumNachholen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Speichern der Logeinträge ähnelt.
        /// </summary>
        internal static string FehlerBeimSpeichernDerLogeinträge {
            get {
                return ResourceManager.GetString("FehlerBeimSpeichernDerLogeinträge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Speichern der Optionen ähnelt.
        /// </summary>
        internal static string FehlerBeimSpeichernDerOptionen {
            get {
                return ResourceManager.GetString("FehlerBeimSpeichernDerOptionen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Speichern der Profile ähnelt.
        /// </summary>
        internal static string FehlerBeimSpeichernDerProfile {
            get {
                return ResourceManager.GetString("FehlerBeimSpeichernDerProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Speichern des Anhangs ähnelt.
        /// </summary>
        internal static string FehlerBeimSpeichernDesAnhangs {
            get {
                return ResourceManager.GetString("FehlerBeimSpeichernDesAnhangs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Speichern des PostProcess-Profils: ähnelt.
        /// </summary>
        internal static string FehlerBeimSpeichernDesPostProcessProfils {
            get {
                return ResourceManager.GetString("FehlerBeimSpeichernDesPostProcessProfils", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Umbenennen ähnelt.
        /// </summary>
        internal static string FehlerBeimUmbenennen {
            get {
                return ResourceManager.GetString("FehlerBeimUmbenennen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Verschieben ähnelt.
        /// </summary>
        internal static string FehlerBeimVerschieben {
            get {
                return ResourceManager.GetString("FehlerBeimVerschieben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Verschieben der Datei ähnelt.
        /// </summary>
        internal static string FehlerBeimVerschiebenDerDatei {
            get {
                return ResourceManager.GetString("FehlerBeimVerschiebenDerDatei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Verschieben der Kopie ähnelt.
        /// </summary>
        internal static string FehlerBeimVerschiebenDerKopie {
            get {
                return ResourceManager.GetString("FehlerBeimVerschiebenDerKopie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Verschieben der Nachricht ähnelt.
        /// </summary>
        internal static string FehlerBeimVerschiebenDerNachricht {
            get {
                return ResourceManager.GetString("FehlerBeimVerschiebenDerNachricht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Zugriff auf die Registry ähnelt.
        /// </summary>
        internal static string FehlerBeimZugriffAufDieRegistry {
            get {
                return ResourceManager.GetString("FehlerBeimZugriffAufDieRegistry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlerbericht ähnelt.
        /// </summary>
        internal static string Fehlerbericht {
            get {
                return ResourceManager.GetString("Fehlerbericht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlgeschlagene Entschlüsselungen ähnelt.
        /// </summary>
        internal static string FehlgeschlageneEntschlüsselungen {
            get {
                return ResourceManager.GetString("FehlgeschlageneEntschlüsselungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlschlag ähnelt.
        /// </summary>
        internal static string Fehlschlag {
            get {
                return ResourceManager.GetString("Fehlschlag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fertig ähnelt.
        /// </summary>
        internal static string Fertig {
            get {
                return ResourceManager.GetString("Fertig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Filterkriterien nicht erfüllt ähnelt.
        /// </summary>
        internal static string FilterkriterienNichtErfüllt {
            get {
                return ResourceManager.GetString("FilterkriterienNichtErfüllt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die folgenden Anhänge wurden nicht gefunden ähnelt.
        /// </summary>
        internal static string FolgendeAnhängeWurdenNichtGefunden {
            get {
                return ResourceManager.GetString("FolgendeAnhängeWurdenNichtGefunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für die folgende PDF-Datei konnte kein Text ermittelt werden, daher kann sie mit dem Dokumententext nicht abgefragt werden ähnelt.
        /// </summary>
        internal static string FolgendePDFDateiEnthältKeinenText {
            get {
                return ResourceManager.GetString("FolgendePDFDateiEnthältKeinenText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fr ähnelt.
        /// </summary>
        internal static string Fr {
            get {
                return ResourceManager.GetString("Fr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Den Text einfügen ähnelt.
        /// </summary>
        internal static string FügeDenTextEin {
            get {
                return ResourceManager.GetString("FügeDenTextEin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text einfügen an Position X: ähnelt.
        /// </summary>
        internal static string FügeEinAnPositionX {
            get {
                return ResourceManager.GetString("FügeEinAnPositionX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text einfügen hinter: ähnelt.
        /// </summary>
        internal static string FügeEinHinter {
            get {
                return ResourceManager.GetString("FügeEinHinter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text einfügen hinter dem Regex-Treffer mit Suchbereich: ähnelt.
        /// </summary>
        internal static string FügeEinHinterDemRegexErgebnis {
            get {
                return ResourceManager.GetString("FügeEinHinterDemRegexErgebnis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text einfügen vor: ähnelt.
        /// </summary>
        internal static string FügeEinVor {
            get {
                return ResourceManager.GetString("FügeEinVor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text einfügen vor dem Regex-Treffer mit Suchbereich: ähnelt.
        /// </summary>
        internal static string FügeEinVorDemRegexErgebnis {
            get {
                return ResourceManager.GetString("FügeEinVorDemRegexErgebnis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gedruckt ähnelt.
        /// </summary>
        internal static string Gedruckt {
            get {
                return ResourceManager.GetString("Gedruckt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gedruckte Dateien ähnelt.
        /// </summary>
        internal static string GedruckteDateien {
            get {
                return ResourceManager.GetString("GedruckteDateien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gesendet ähnelt.
        /// </summary>
        internal static string Gesendet {
            get {
                return ResourceManager.GetString("Gesendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gespeichert ähnelt.
        /// </summary>
        internal static string Gespeichert {
            get {
                return ResourceManager.GetString("Gespeichert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gespeicherte Anhänge ähnelt.
        /// </summary>
        internal static string GespeicherteAnhänge {
            get {
                return ResourceManager.GetString("GespeicherteAnhänge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gespeicherte Extrakte ähnelt.
        /// </summary>
        internal static string GespeicherteExtrakte {
            get {
                return ResourceManager.GetString("GespeicherteExtrakte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gestern ähnelt.
        /// </summary>
        internal static string Gestern {
            get {
                return ResourceManager.GetString("Gestern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die geteilte Profildatei enthält keine Profile, die wirklich aktuell sein könnten. ähnelt.
        /// </summary>
        internal static string GeteilteProfildateiEnthältKeineProfileWirklichSpeichern {
            get {
                return ResourceManager.GetString("GeteilteProfildateiEnthältKeineProfileWirklichSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Großbuchstabe ähnelt.
        /// </summary>
        internal static string Großbuchstabe {
            get {
                return ResourceManager.GetString("Großbuchstabe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Größe ähnelt.
        /// </summary>
        internal static string Größe {
            get {
                return ResourceManager.GetString("Größe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heute ähnelt.
        /// </summary>
        internal static string Heute {
            get {
                return ResourceManager.GetString("Heute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die help/start.aspx ähnelt.
        /// </summary>
        internal static string HilfeStartAspx {
            get {
                return ResourceManager.GetString("HilfeStartAspx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hochformat ähnelt.
        /// </summary>
        internal static string Hochformat {
            get {
                return ResourceManager.GetString("Hochformat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Höhe in Zoll ähnelt.
        /// </summary>
        internal static string HöheInZoll {
            get {
                return ResourceManager.GetString("HöheInZoll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inaktiv ähnelt.
        /// </summary>
        internal static string Inaktiv {
            get {
                return ResourceManager.GetString("Inaktiv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In der Demo-Version werden nur die ersten 100 Seiten der PDF-Dateien verarbeitet. ähnelt.
        /// </summary>
        internal static string InDerDemoVersionWerdenNurDieErsten {
            get {
                return ResourceManager.GetString("InDerDemoVersionWerdenNurDieErsten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inhalt ähnelt.
        /// </summary>
        internal static string Inhalt {
            get {
                return ResourceManager.GetString("Inhalt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inhalt automatisch zentrieren ähnelt.
        /// </summary>
        internal static string InhaltAutomatischZentrieren {
            get {
                return ResourceManager.GetString("InhaltAutomatischZentrieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Initialisiere ähnelt.
        /// </summary>
        internal static string Initialisiere {
            get {
                return ResourceManager.GetString("Initialisiere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die inkl. ähnelt.
        /// </summary>
        internal static string inkl {
            get {
                return ResourceManager.GetString("inkl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ist einfaches Zeichen ähnelt.
        /// </summary>
        internal static string IstEinesDerFolgendenZeichen {
            get {
                return ResourceManager.GetString("IstEinesDerFolgendenZeichen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ist genau ähnelt.
        /// </summary>
        internal static string IstGenau {
            get {
                return ResourceManager.GetString("IstGenau", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ist gleich ähnelt.
        /// </summary>
        internal static string IstGleich {
            get {
                return ResourceManager.GetString("IstGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ist größer als ähnelt.
        /// </summary>
        internal static string IstGrößerAls {
            get {
                return ResourceManager.GetString("IstGrößerAls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ist kein einfaches Zeichen ähnelt.
        /// </summary>
        internal static string IstKeinesDerFolgendenZeichen {
            get {
                return ResourceManager.GetString("IstKeinesDerFolgendenZeichen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ist kleiner als ähnelt.
        /// </summary>
        internal static string IstKleinerAls {
            get {
                return ResourceManager.GetString("IstKleinerAls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ist nicht vom Typ ähnelt.
        /// </summary>
        internal static string IstNichtVomTyp {
            get {
                return ResourceManager.GetString("IstNichtVomTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ist ungleich ähnelt.
        /// </summary>
        internal static string IstUngleich {
            get {
                return ResourceManager.GetString("IstUngleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ist vom Typ ähnelt.
        /// </summary>
        internal static string IstVomTyp {
            get {
                return ResourceManager.GetString("IstVomTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja ähnelt.
        /// </summary>
        internal static string Ja {
            get {
                return ResourceManager.GetString("Ja", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jahr (2-stellig) ähnelt.
        /// </summary>
        internal static string Jahr2stellig {
            get {
                return ResourceManager.GetString("Jahr2stellig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jahr (4-stellig) ähnelt.
        /// </summary>
        internal static string Jahr4stellig {
            get {
                return ResourceManager.GetString("Jahr4stellig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EMail beantworten ähnelt.
        /// </summary>
        internal static string JaMitEmpfangsbestätigung {
            get {
                return ResourceManager.GetString("JaMitEmpfangsbestätigung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EMail beantworten ohne Empfangsbestätigung ähnelt.
        /// </summary>
        internal static string JaOhneEmpfangsbestätigung {
            get {
                return ResourceManager.GetString("JaOhneEmpfangsbestätigung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anhänge: Keine ähnelt.
        /// </summary>
        internal static string KeineAnhänge {
            get {
                return ResourceManager.GetString("KeineAnhänge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Bestimmung nötig ähnelt.
        /// </summary>
        internal static string KeineBestimmungNotwendig {
            get {
                return ResourceManager.GetString("KeineBestimmungNotwendig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Seiten ähnelt.
        /// </summary>
        internal static string KeineSeiten {
            get {
                return ResourceManager.GetString("KeineSeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kein Text ähnelt.
        /// </summary>
        internal static string KeinText {
            get {
                return ResourceManager.GetString("KeinText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kein Treffer ähnelt.
        /// </summary>
        internal static string KeinTreffer {
            get {
                return ResourceManager.GetString("KeinTreffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleinbuchstabe ähnelt.
        /// </summary>
        internal static string Kleinbuchstabe {
            get {
                return ResourceManager.GetString("Kleinbuchstabe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Komplett ähnelt.
        /// </summary>
        internal static string Komplett {
            get {
                return ResourceManager.GetString("Komplett", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kopie ähnelt.
        /// </summary>
        internal static string Kopie {
            get {
                return ResourceManager.GetString("Kopie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kopie als Aufgabe markieren ähnelt.
        /// </summary>
        internal static string KopieAlsAufgabeMarkieren {
            get {
                return ResourceManager.GetString("KopieAlsAufgabeMarkieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kopie als gelesen markieren ähnelt.
        /// </summary>
        internal static string KopieAlsGelesenMarkieren {
            get {
                return ResourceManager.GetString("KopieAlsGelesenMarkieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kopie mit Betreff Präfix: ähnelt.
        /// </summary>
        internal static string KopieBetreffPräfixHinzufügen {
            get {
                return ResourceManager.GetString("KopieBetreffPräfixHinzufügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Langer Firmenname ähnelt.
        /// </summary>
        internal static string LangerFirmenname {
            get {
                return ResourceManager.GetString("LangerFirmenname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leerzeichen ähnelt.
        /// </summary>
        internal static string Leerzeichen {
            get {
                return ResourceManager.GetString("Leerzeichen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lesezeichen der obersten Ebene ähnelt.
        /// </summary>
        internal static string LesezeichenDerOberstenEbene {
            get {
                return ResourceManager.GetString("LesezeichenDerOberstenEbene", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lesezeichentitel ähnelt.
        /// </summary>
        internal static string Lesezeichentitel {
            get {
                return ResourceManager.GetString("Lesezeichentitel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letzte Seite ähnelt.
        /// </summary>
        internal static string LetzteSeite {
            get {
                return ResourceManager.GetString("LetzteSeite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letzte x Tage ähnelt.
        /// </summary>
        internal static string LetzteXTage {
            get {
                return ResourceManager.GetString("LetzteXTage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die liegt zwischen ähnelt.
        /// </summary>
        internal static string LiegtZwischen {
            get {
                return ResourceManager.GetString("LiegtZwischen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Links ähnelt.
        /// </summary>
        internal static string Links {
            get {
                return ResourceManager.GetString("Links", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Links daneben ähnelt.
        /// </summary>
        internal static string LinksDaneben {
            get {
                return ResourceManager.GetString("LinksDaneben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht die lokalisierte Zeichenfolge zum Schlüssel ListeAusDatei.
        /// </summary>
        internal static string ListeAusDatei {
            get {
                return ResourceManager.GetString("ListeAusDatei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MaxMustermann ähnelt.
        /// </summary>
        internal static string MaxMustermann {
            get {
                return ResourceManager.GetString("MaxMustermann", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht die lokalisierte Zeichenfolge zum Schlüssel MaxMustermannDe.
        /// </summary>
        internal static string MaxMustermannDe {
            get {
                return ResourceManager.GetString("MaxMustermannDe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mit dem Suchmuster wurden mehrere Regex-Treffer gefunden.
        ///
        ///Folgender erster Treffer wird verwendet:
        ///
        ///{1} ähnelt.
        /// </summary>
        internal static string MehrereRegexTreffer {
            get {
                return ResourceManager.GetString("MehrereRegexTreffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Metadaten ähnelt.
        /// </summary>
        internal static string Metadaten {
            get {
                return ResourceManager.GetString("Metadaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Metadaten des Dokuments verwenden ähnelt.
        /// </summary>
        internal static string MetadatenDesDokumentsVerwenden {
            get {
                return ResourceManager.GetString("MetadatenDesDokumentsVerwenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mi ähnelt.
        /// </summary>
        internal static string Mi {
            get {
                return ResourceManager.GetString("Mi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Millimeter ähnelt.
        /// </summary>
        internal static string Millimeter {
            get {
                return ResourceManager.GetString("Millimeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minute ähnelt.
        /// </summary>
        internal static string Minute {
            get {
                return ResourceManager.GetString("Minute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die mit BOM ähnelt.
        /// </summary>
        internal static string mitBOM {
            get {
                return ResourceManager.GetString("mitBOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mo ähnelt.
        /// </summary>
        internal static string Mo {
            get {
                return ResourceManager.GetString("Mo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monat ähnelt.
        /// </summary>
        internal static string Monat {
            get {
                return ResourceManager.GetString("Monat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monatsname ähnelt.
        /// </summary>
        internal static string Monatsname {
            get {
                return ResourceManager.GetString("Monatsname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monatsname abgekürzt ähnelt.
        /// </summary>
        internal static string MonatsnameAbgekürzt {
            get {
                return ResourceManager.GetString("MonatsnameAbgekürzt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht die lokalisierte Zeichenfolge zum Schlüssel MustermannDe.
        /// </summary>
        internal static string MustermannDe {
            get {
                return ResourceManager.GetString("MustermannDe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nach ähnelt.
        /// </summary>
        internal static string nach {
            get {
                return ResourceManager.GetString("nach", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachgeholt ähnelt.
        /// </summary>
        internal static string Nachgeholt {
            get {
                return ResourceManager.GetString("Nachgeholt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nach links ähnelt.
        /// </summary>
        internal static string NachLinks {
            get {
                return ResourceManager.GetString("NachLinks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nach oben ähnelt.
        /// </summary>
        internal static string NachOben {
            get {
                return ResourceManager.GetString("NachOben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nach rechts ähnelt.
        /// </summary>
        internal static string NachRechts {
            get {
                return ResourceManager.GetString("NachRechts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachricht ähnelt.
        /// </summary>
        internal static string Nachricht {
            get {
                return ResourceManager.GetString("Nachricht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachricht enthält keine Anhänge ähnelt.
        /// </summary>
        internal static string NachrichtEnthältKeineAnhänge {
            get {
                return ResourceManager.GetString("NachrichtEnthältKeineAnhänge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachricht konnte nicht entschlüsselt werden ähnelt.
        /// </summary>
        internal static string NachrichtKonnteNichtEntschlüsseltWerden {
            get {
                return ResourceManager.GetString("NachrichtKonnteNichtEntschlüsseltWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachricht speichern ähnelt.
        /// </summary>
        internal static string NachrichtSpeichern {
            get {
                return ResourceManager.GetString("NachrichtSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachricht weitergeleitet ähnelt.
        /// </summary>
        internal static string NachrichtWeitergeleitet {
            get {
                return ResourceManager.GetString("NachrichtWeitergeleitet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nachUnten ähnelt.
        /// </summary>
        internal static string NachUnten {
            get {
                return ResourceManager.GetString("NachUnten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name des Elternordners ähnelt.
        /// </summary>
        internal static string NameDesElternordners {
            get {
                return ResourceManager.GetString("NameDesElternordners", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nein ähnelt.
        /// </summary>
        internal static string Nein {
            get {
                return ResourceManager.GetString("Nein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Regel ähnelt.
        /// </summary>
        internal static string NeueRegel {
            get {
                return ResourceManager.GetString("NeueRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neues Profil ähnelt.
        /// </summary>
        internal static string NeuesProfil {
            get {
                return ResourceManager.GetString("NeuesProfil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht ausgewertet ähnelt.
        /// </summary>
        internal static string NichtAusgewertet {
            get {
                return ResourceManager.GetString("NichtAusgewertet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht gestartet ähnelt.
        /// </summary>
        internal static string NichtGestartet {
            get {
                return ResourceManager.GetString("NichtGestartet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht überschrieben ähnelt.
        /// </summary>
        internal static string NichtÜberschrieben {
            get {
                return ResourceManager.GetString("NichtÜberschrieben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nummer ähnelt.
        /// </summary>
        internal static string Nummer {
            get {
                return ResourceManager.GetString("Nummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nummerierung an erste/letzte Seite anfügen ähnelt.
        /// </summary>
        internal static string NummerierungAnfügen {
            get {
                return ResourceManager.GetString("NummerierungAnfügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nummer mit führenden Nullen ähnelt.
        /// </summary>
        internal static string NummerMitFührendenNullen {
            get {
                return ResourceManager.GetString("NummerMitFührendenNullen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur Extrahierungsereignisse anzeigen ähnelt.
        /// </summary>
        internal static string NurExtrahierungsereignisseAnzeigen {
            get {
                return ResourceManager.GetString("NurExtrahierungsereignisseAnzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur Fehler anzeigen ähnelt.
        /// </summary>
        internal static string NurFehlerAnzeigen {
            get {
                return ResourceManager.GetString("NurFehlerAnzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur Programmstatusereignisse anzeigen ähnelt.
        /// </summary>
        internal static string NurProgrammstatusereignisseAnzeigen {
            get {
                return ResourceManager.GetString("NurProgrammstatusereignisseAnzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Oberhalb ähnelt.
        /// </summary>
        internal static string Oberhalb {
            get {
                return ResourceManager.GetString("Oberhalb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ODER ähnelt.
        /// </summary>
        internal static string ODER {
            get {
                return ResourceManager.GetString("ODER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ohne digitale Signatur (nach Änderung am Anhang) ähnelt.
        /// </summary>
        internal static string OhneDigitaleSignaturEinbetten {
            get {
                return ResourceManager.GetString("OhneDigitaleSignaturEinbetten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ordnername ähnelt.
        /// </summary>
        internal static string Ordnername {
            get {
                return ResourceManager.GetString("Ordnername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht die lokalisierte Adresse der Seite mit weiteren Produkten.
        /// </summary>
        internal static string OtherProductsUrl {
            get {
                return ResourceManager.GetString("OtherProductsUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Microsoft Outlook ist auf diesem PC nicht installiert! Die Programmausführung wird jetzt beendet. ähnelt.
        /// </summary>
        internal static string OutlookIstAufDiesemPCNichtInstalliertDieProgrammausführungWirdJetztBeendet {
            get {
                return ResourceManager.GetString("OutlookIstAufDiesemPCNichtInstalliertDieProgrammausführungWirdJetztBeendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Microsoft Outlook konnte von der Anwendung nicht instantiiert werden ähnelt.
        /// </summary>
        internal static string OutlookKonnteNichtInstanziiertWerden {
            get {
                return ResourceManager.GetString("OutlookKonnteNichtInstanziiertWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort ähnelt.
        /// </summary>
        internal static string Passwort {
            get {
                return ResourceManager.GetString("Passwort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Änderungsdatum ähnelt.
        /// </summary>
        internal static string PDFÄnderungsdatum {
            get {
                return ResourceManager.GetString("PDFÄnderungsdatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Änderungsdatum ist ungültig ähnelt.
        /// </summary>
        internal static string PDFÄnderungsdatumUngültig {
            get {
                return ResourceManager.GetString("PDFÄnderungsdatumUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Anhangsname DNC ist ungültig ähnelt.
        /// </summary>
        internal static string PDFAnhangsnameDNCUngültig {
            get {
                return ResourceManager.GetString("PDFAnhangsnameDNCUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Anhangsname ist ungültig ähnelt.
        /// </summary>
        internal static string PDFAnhangsnameUngültig {
            get {
                return ResourceManager.GetString("PDFAnhangsnameUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Anwendung DNC ist ungültig ähnelt.
        /// </summary>
        internal static string PDFAnwendungDNCUngültig {
            get {
                return ResourceManager.GetString("PDFAnwendungDNCUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Anwendung ist ungültig ähnelt.
        /// </summary>
        internal static string PDFAnwendungUngültig {
            get {
                return ResourceManager.GetString("PDFAnwendungUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Betreff DNC ist ungültig ähnelt.
        /// </summary>
        internal static string PDFBetreffDNCUngültig {
            get {
                return ResourceManager.GetString("PDFBetreffDNCUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Betreff ist ungültig ähnelt.
        /// </summary>
        internal static string PDFBetreffUngültig {
            get {
                return ResourceManager.GetString("PDFBetreffUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die PDF-Datei enthält keinen Text ähnelt.
        /// </summary>
        internal static string PDFDateiEnthältKeinenText {
            get {
                return ResourceManager.GetString("PDFDateiEnthältKeinenText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Datei ohne Text ähnelt.
        /// </summary>
        internal static string PDFDateiOhneText {
            get {
                return ResourceManager.GetString("PDFDateiOhneText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Erstelldatum ähnelt.
        /// </summary>
        internal static string PDFErstelldatum {
            get {
                return ResourceManager.GetString("PDFErstelldatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Erstellt mit DNC ist ungültig ähnelt.
        /// </summary>
        internal static string PDFErstelltMitDNCUngültig {
            get {
                return ResourceManager.GetString("PDFErstelltMitDNCUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Erstellt mit ist ungültig ähnelt.
        /// </summary>
        internal static string PDFErstelltMitUngültig {
            get {
                return ResourceManager.GetString("PDFErstelltMitUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Erstellungsdatum ist ungültig ähnelt.
        /// </summary>
        internal static string PDFErstellungsdatumUngültig {
            get {
                return ResourceManager.GetString("PDFErstellungsdatumUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Stichwörter DNC ist ungültig ähnelt.
        /// </summary>
        internal static string PDFStichwörterDNCUngültig {
            get {
                return ResourceManager.GetString("PDFStichwörterDNCUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Stichwörter ist ungültig ähnelt.
        /// </summary>
        internal static string PDFStichwörterUngültig {
            get {
                return ResourceManager.GetString("PDFStichwörterUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Text DNC ist ungültig ähnelt.
        /// </summary>
        internal static string PDFTextDNCUngültig {
            get {
                return ResourceManager.GetString("PDFTextDNCUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Text ist ungültig ähnelt.
        /// </summary>
        internal static string PDFTextUngültig {
            get {
                return ResourceManager.GetString("PDFTextUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Titel DNC ist ungültig ähnelt.
        /// </summary>
        internal static string PDFTitelDNCUngültig {
            get {
                return ResourceManager.GetString("PDFTitelDNCUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Titel ist ungültig ähnelt.
        /// </summary>
        internal static string PDFTitelUngültig {
            get {
                return ResourceManager.GetString("PDFTitelUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Verfasser DNC ist ungültig ähnelt.
        /// </summary>
        internal static string PDFVerfasserDNCUngültig {
            get {
                return ResourceManager.GetString("PDFVerfasserDNCUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Verfasser ist ungültig ähnelt.
        /// </summary>
        internal static string PDFVerfasserUngültig {
            get {
                return ResourceManager.GetString("PDFVerfasserUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pfad ähnelt.
        /// </summary>
        internal static string Pfad {
            get {
                return ResourceManager.GetString("Pfad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pfad inklusive Dateiname ähnelt.
        /// </summary>
        internal static string PfadInklusiveDateiname {
            get {
                return ResourceManager.GetString("PfadInklusiveDateiname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pfadtrennzeichen ähnelt.
        /// </summary>
        internal static string Pfadtrennzeichen {
            get {
                return ResourceManager.GetString("Pfadtrennzeichen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Punkt ähnelt.
        /// </summary>
        internal static string Point {
            get {
                return ResourceManager.GetString("Point", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht die lokalisierte Basisadresse der Webseiten.
        /// </summary>
        internal static string PrefixUrl {
            get {
                return ResourceManager.GetString("PrefixUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Problem beim Ermitteln der Dateien ähnelt.
        /// </summary>
        internal static string ProblemBeimErmittelnDerDateien {
            get {
                return ResourceManager.GetString("ProblemBeimErmittelnDerDateien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Problem beim Ermitteln der Platzhalter. ähnelt.
        /// </summary>
        internal static string ProblemBeimErmittelnDerPlatzhalter {
            get {
                return ResourceManager.GetString("ProblemBeimErmittelnDerPlatzhalter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Problem beim Initialisieren der PPFLib.dll ähnelt.
        /// </summary>
        internal static string ProblemBeimInitialisierenenDerPpfDLL {
            get {
                return ResourceManager.GetString("ProblemBeimInitialisierenenDerPpfDLL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profil ähnelt.
        /// </summary>
        internal static string Profil {
            get {
                return ResourceManager.GetString("Profil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Profil wurde angewandt, die Inhaltsextrahierung war erfolgreich. ähnelt.
        /// </summary>
        internal static string ProfilAngewandtExtrahierungErfolgreich {
            get {
                return ResourceManager.GetString("ProfilAngewandtExtrahierungErfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Profil wurde angewandt, die Inhaltsextrahierung war erfolgreich, die Programmausführung war nicht erfolgreich. ähnelt.
        /// </summary>
        internal static string ProfilAngewandtExtrahierungErfolgreichProgrammausführungFehlgeschlagen {
            get {
                return ResourceManager.GetString("ProfilAngewandtExtrahierungErfolgreichProgrammausführungFehlgeschlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Profil wurde angewandt, die Inhaltsextrahierung war nicht erfolgreich. ähnelt.
        /// </summary>
        internal static string ProfilAngewandtExtrahierungFehlgeschlagen {
            get {
                return ResourceManager.GetString("ProfilAngewandtExtrahierungFehlgeschlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Profil wurde angewandt, die Inhaltsextrahierung und die Programmausführung waren erfolgreich. ähnelt.
        /// </summary>
        internal static string ProfilAngewandtExtrahierungUndProgrammausführungErfolgreich {
            get {
                return ResourceManager.GetString("ProfilAngewandtExtrahierungUndProgrammausführungErfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profile nachträglich anwenden ähnelt.
        /// </summary>
        internal static string ProfileNachträglichAnwenden {
            get {
                return ResourceManager.GetString("ProfileNachträglichAnwenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profilname ähnelt.
        /// </summary>
        internal static string Profilname {
            get {
                return ResourceManager.GetString("Profilname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Programm beendet ähnelt.
        /// </summary>
        internal static string ProgrammBeendet {
            get {
                return ResourceManager.GetString("ProgrammBeendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Programm gestartet ähnelt.
        /// </summary>
        internal static string ProgrammGestartet {
            get {
                return ResourceManager.GetString("ProgrammGestartet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Programmname ähnelt.
        /// </summary>
        internal static string Programmname {
            get {
                return ResourceManager.GetString("Programmname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quellordner ähnelt.
        /// </summary>
        internal static string Quellordner {
            get {
                return ResourceManager.GetString("Quellordner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Querformat ähnelt.
        /// </summary>
        internal static string Querformat {
            get {
                return ResourceManager.GetString("Querformat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechts ähnelt.
        /// </summary>
        internal static string Rechts {
            get {
                return ResourceManager.GetString("Rechts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechts daneben ähnelt.
        /// </summary>
        internal static string RechtsDaneben {
            get {
                return ResourceManager.GetString("RechtsDaneben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Regex-Muster ist nicht im Text enthalten ähnelt.
        /// </summary>
        internal static string RegexMusterNichtEnthalten {
            get {
                return ResourceManager.GetString("RegexMusterNichtEnthalten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Registriert ähnelt.
        /// </summary>
        internal static string Registriert {
            get {
                return ResourceManager.GetString("Registriert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Registrierung ist erfolgreich ähnelt.
        /// </summary>
        internal static string RegistrierungErfolgreich {
            get {
                return ResourceManager.GetString("RegistrierungErfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Registrierung ist fehlgeschlagen ähnelt.
        /// </summary>
        internal static string RegistrierungFehlgeschlagen {
            get {
                return ResourceManager.GetString("RegistrierungFehlgeschlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Regulärer Ausdruck ähnelt.
        /// </summary>
        internal static string Regulär {
            get {
                return ResourceManager.GetString("Regulär", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Relativ zum Anfang ähnelt.
        /// </summary>
        internal static string RelativZumAnfang {
            get {
                return ResourceManager.GetString("RelativZumAnfang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Relativ zum Ende ähnelt.
        /// </summary>
        internal static string RelativZumEnde {
            get {
                return ResourceManager.GetString("RelativZumEnde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sa ähnelt.
        /// </summary>
        internal static string Sa {
            get {
                return ResourceManager.GetString("Sa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Satzzeichen ähnelt.
        /// </summary>
        internal static string Satzzeichen {
            get {
                return ResourceManager.GetString("Satzzeichen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schlüsselwörter ähnelt.
        /// </summary>
        internal static string Schlüsselwörter {
            get {
                return ResourceManager.GetString("Schlüsselwörter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Schlüsselwort zum bestimmen des Datenbereichs ist im Text der Seite nicht enthalten ähnelt.
        /// </summary>
        internal static string SchlüsselwortZumBestimmenDesDatenbereichsIstImTextDerSeiteNichtEnthalten {
            get {
                return ResourceManager.GetString("SchlüsselwortZumBestimmenDesDatenbereichsIstImTextDerSeiteNichtEnthalten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Schlüsselwort zum bestimmen des Datenbereichs ist leer ähnelt.
        /// </summary>
        internal static string SchlüsselwortZumBestimmenDesDatenbereichsIstLeer {
            get {
                return ResourceManager.GetString("SchlüsselwortZumBestimmenDesDatenbereichsIstLeer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seite ausfüllen ähnelt.
        /// </summary>
        internal static string SeiteAusfüllen {
            get {
                return ResourceManager.GetString("SeiteAusfüllen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seite mit Schlüsselwort ähnelt.
        /// </summary>
        internal static string SeiteMitSchlüsselwort {
            get {
                return ResourceManager.GetString("SeiteMitSchlüsselwort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seitenanzahl ähnelt.
        /// </summary>
        internal static string Seitenanzahl {
            get {
                return ResourceManager.GetString("Seitenanzahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seitenanzahl ist ungültig ähnelt.
        /// </summary>
        internal static string SeitenanzahlUngültig {
            get {
                return ResourceManager.GetString("SeitenanzahlUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seite automatisch drehen ähnelt.
        /// </summary>
        internal static string SeitenAutomatischDrehen {
            get {
                return ResourceManager.GetString("SeitenAutomatischDrehen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seiten mit / ohne Schlüsselwort ähnelt.
        /// </summary>
        internal static string SeitenMitOhneSchlüsselwort {
            get {
                return ResourceManager.GetString("SeitenMitOhneSchlüsselwort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seitennummer angeben ähnelt.
        /// </summary>
        internal static string SeitennummerAngeben {
            get {
                return ResourceManager.GetString("SeitennummerAngeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die von Seite x bis y ähnelt.
        /// </summary>
        internal static string SeitenVonBis {
            get {
                return ResourceManager.GetString("SeitenVonBis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sekunde ähnelt.
        /// </summary>
        internal static string Sekunde {
            get {
                return ResourceManager.GetString("Sekunde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sekunde(n) ähnelt.
        /// </summary>
        internal static string SekundenMitKlammer {
            get {
                return ResourceManager.GetString("SekundenMitKlammer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die So ähnelt.
        /// </summary>
        internal static string So {
            get {
                return ResourceManager.GetString("So", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speicherort ähnelt.
        /// </summary>
        internal static string Speicherort {
            get {
                return ResourceManager.GetString("Speicherort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standard ähnelt.
        /// </summary>
        internal static string Standard {
            get {
                return ResourceManager.GetString("Standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Statische Liste ähnelt.
        /// </summary>
        internal static string StatischeListe {
            get {
                return ResourceManager.GetString("StatischeListe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status ähnelt.
        /// </summary>
        internal static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stichwörter ähnelt.
        /// </summary>
        internal static string Stichwörter {
            get {
                return ResourceManager.GetString("Stichwörter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die stimmt mit Regex überein ähnelt.
        /// </summary>
        internal static string StimmtMitRegexÜberein {
            get {
                return ResourceManager.GetString("StimmtMitRegexÜberein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die stimmt nicht mit Regex überein ähnelt.
        /// </summary>
        internal static string StimmtNichtMitRegexÜberein {
            get {
                return ResourceManager.GetString("StimmtNichtMitRegexÜberein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stunde ähnelt.
        /// </summary>
        internal static string Stunde {
            get {
                return ResourceManager.GetString("Stunde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die support.aspx ähnelt.
        /// </summary>
        internal static string SupportAspx {
            get {
                return ResourceManager.GetString("SupportAspx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag ähnelt.
        /// </summary>
        internal static string Tag {
            get {
                return ResourceManager.GetString("Tag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tatsächliche Größe ähnelt.
        /// </summary>
        internal static string TatsächlicheGröße {
            get {
                return ResourceManager.GetString("TatsächlicheGröße", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Teildokumente aufteilung ähnelt.
        /// </summary>
        internal static string TeildokumenteAufteilung {
            get {
                return ResourceManager.GetString("TeildokumenteAufteilung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Teildokument gespeichert ähnelt.
        /// </summary>
        internal static string TeildokumentGespeichertAufteilung {
            get {
                return ResourceManager.GetString("TeildokumentGespeichertAufteilung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TEIL relativ zum Anfang ähnelt.
        /// </summary>
        internal static string TeilRelativZumAnfang {
            get {
                return ResourceManager.GetString("TeilRelativZumAnfang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TEIL relativ zum Ende ähnelt.
        /// </summary>
        internal static string TeilRelativZumEnde {
            get {
                return ResourceManager.GetString("TeilRelativZumEnde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text ähnelt.
        /// </summary>
        internal static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text beginnt mit ähnelt.
        /// </summary>
        internal static string TextBeginntMit {
            get {
                return ResourceManager.GetString("TextBeginntMit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text beginnt nicht mit ähnelt.
        /// </summary>
        internal static string TextBeginntNichtMit {
            get {
                return ResourceManager.GetString("TextBeginntNichtMit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Textblock ähnelt.
        /// </summary>
        internal static string Textblock {
            get {
                return ResourceManager.GetString("Textblock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text des Dokuments ähnelt.
        /// </summary>
        internal static string TextDesDokuments {
            get {
                return ResourceManager.GetString("TextDesDokuments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text endet mit ähnelt.
        /// </summary>
        internal static string TextEndetMit {
            get {
                return ResourceManager.GetString("TextEndetMit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text endet nicht mit ähnelt.
        /// </summary>
        internal static string TextEndetNichtMit {
            get {
                return ResourceManager.GetString("TextEndetNichtMit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die enthält ähnelt.
        /// </summary>
        internal static string TextEnthält {
            get {
                return ResourceManager.GetString("TextEnthält", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Text enthält keine / Bindestriche/ Buchstaben / Ziffern/ Leerzeichen/ Satzzeichen ähnelt.
        /// </summary>
        internal static string TextEnthältKeineZeichen {
            get {
                return ResourceManager.GetString("TextEnthältKeineZeichen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die enthält nicht ähnelt.
        /// </summary>
        internal static string TextEnthältNicht {
            get {
                return ResourceManager.GetString("TextEnthältNicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ist gleich ähnelt.
        /// </summary>
        internal static string TextIstGleich {
            get {
                return ResourceManager.GetString("TextIstGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ist ungleich ähnelt.
        /// </summary>
        internal static string TextIstUngleich {
            get {
                return ResourceManager.GetString("TextIstUngleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die stimmt mit Regex überein ähnelt.
        /// </summary>
        internal static string TextStimmtMitRegexÜberein {
            get {
                return ResourceManager.GetString("TextStimmtMitRegexÜberein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die stimmt nicht mit Regex überein ähnelt.
        /// </summary>
        internal static string TextStimmtNichtMitRegexÜberein {
            get {
                return ResourceManager.GetString("TextStimmtNichtMitRegexÜberein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Thema ähnelt.
        /// </summary>
        internal static string Thema {
            get {
                return ResourceManager.GetString("Thema", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Titel ähnelt.
        /// </summary>
        internal static string Titel {
            get {
                return ResourceManager.GetString("Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die trimmen / zuschneiden ähnelt.
        /// </summary>
        internal static string TrimmenZuschneiden {
            get {
                return ResourceManager.GetString("TrimmenZuschneiden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Typ ähnelt.
        /// </summary>
        internal static string Typ {
            get {
                return ResourceManager.GetString("Typ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überprüfung der einzelnen Zeichen ähnelt.
        /// </summary>
        internal static string ÜberprüfungDerEinzelnenZeichen {
            get {
                return ResourceManager.GetString("ÜberprüfungDerEinzelnenZeichen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überschreiben ähnelt.
        /// </summary>
        internal static string Überschreiben {
            get {
                return ResourceManager.GetString("Überschreiben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übersicht ähnelt.
        /// </summary>
        internal static string Übersicht {
            get {
                return ResourceManager.GetString("Übersicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übersicht der verarbeiteten Dateien ähnelt.
        /// </summary>
        internal static string ÜbersichtDerVerarbeitetenDateien {
            get {
                return ResourceManager.GetString("ÜbersichtDerVerarbeitetenDateien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die um ähnelt.
        /// </summary>
        internal static string um {
            get {
                return ResourceManager.GetString("um", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umbenannte Dateien ähnelt.
        /// </summary>
        internal static string UmbenannteDateien {
            get {
                return ResourceManager.GetString("UmbenannteDateien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die um x Zeilen nach oben ähnelt.
        /// </summary>
        internal static string umXZeilenNachOben {
            get {
                return ResourceManager.GetString("umXZeilenNachOben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die um x Zeilen nach unten ähnelt.
        /// </summary>
        internal static string umXZeilenNachUnten {
            get {
                return ResourceManager.GetString("umXZeilenNachUnten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbearbeitet ähnelt.
        /// </summary>
        internal static string Unbearbeitet {
            get {
                return ResourceManager.GetString("Unbearbeitet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die unbegrenzt ähnelt.
        /// </summary>
        internal static string unbegrenzt {
            get {
                return ResourceManager.GetString("unbegrenzt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbegrenzt ähnelt.
        /// </summary>
        internal static string UnbegrenztGroßGeschrieben {
            get {
                return ResourceManager.GetString("UnbegrenztGroßGeschrieben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbestimmter Fehler beim Löschen der Datei ähnelt.
        /// </summary>
        internal static string UnbestimmterFehlerBeimLöschenDerDatei {
            get {
                return ResourceManager.GetString("UnbestimmterFehlerBeimLöschenDerDatei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UND ähnelt.
        /// </summary>
        internal static string UND {
            get {
                return ResourceManager.GetString("UND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unerwarteter Fehler ähnelt.
        /// </summary>
        internal static string UnerwarteterFehler {
            get {
                return ResourceManager.GetString("UnerwarteterFehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültige Empfänger-EMail-Adresse ähnelt.
        /// </summary>
        internal static string UngültigeEmpfängerEMailAdresse {
            get {
                return ResourceManager.GetString("UngültigeEmpfängerEMailAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unregistriert ähnelt.
        /// </summary>
        internal static string Unregistriert {
            get {
                return ResourceManager.GetString("Unregistriert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unterhalb ähnelt.
        /// </summary>
        internal static string Unterhalb {
            get {
                return ResourceManager.GetString("Unterhalb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ursprünglicher Pfad ähnelt.
        /// </summary>
        internal static string UrsprünglicherPfad {
            get {
                return ResourceManager.GetString("UrsprünglicherPfad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ursprüngliches Datum ähnelt.
        /// </summary>
        internal static string UrsprünglichesDatum {
            get {
                return ResourceManager.GetString("UrsprünglichesDatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verarbeitet ähnelt.
        /// </summary>
        internal static string Verarbeitet {
            get {
                return ResourceManager.GetString("Verarbeitet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verarbeitung ähnelt.
        /// </summary>
        internal static string Verarbeitung {
            get {
                return ResourceManager.GetString("Verarbeitung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verarbeitungsdatum ähnelt.
        /// </summary>
        internal static string Verarbeitungsdatum {
            get {
                return ResourceManager.GetString("Verarbeitungsdatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verarbeitungstyp ähnelt.
        /// </summary>
        internal static string Verarbeitungstyp {
            get {
                return ResourceManager.GetString("Verarbeitungstyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verfasser ähnelt.
        /// </summary>
        internal static string Verfasser {
            get {
                return ResourceManager.GetString("Verfasser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschiebe an Position X: ähnelt.
        /// </summary>
        internal static string VerschiebeAnPositionX {
            get {
                return ResourceManager.GetString("VerschiebeAnPositionX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschiebe umXZeilenNachOben ähnelt.
        /// </summary>
        internal static string VerschiebeUMXZeilenNachOben {
            get {
                return ResourceManager.GetString("VerschiebeUMXZeilenNachOben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschiebe umXZeilenNachUnten ähnelt.
        /// </summary>
        internal static string VerschiebeUmXZeilenNachUnten {
            get {
                return ResourceManager.GetString("VerschiebeUmXZeilenNachUnten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschiebe Zeilen, die den Regex-Treffer enthalten, an Position X: ähnelt.
        /// </summary>
        internal static string VerschiebeZeilenDieDenRegexErfüllen {
            get {
                return ResourceManager.GetString("VerschiebeZeilenDieDenRegexErfüllen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschiebe Zeilen, die nicht zum Regex-Treffer passen, an Position X: ähnelt.
        /// </summary>
        internal static string VerschiebeZeilenDieDenRegexNichtErfüllen {
            get {
                return ResourceManager.GetString("VerschiebeZeilenDieDenRegexNichtErfüllen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschiebe Zeilen, die den Text enthalten, an Position X: ähnelt.
        /// </summary>
        internal static string VerschiebeZeilenDieDenTextEnthalten {
            get {
                return ResourceManager.GetString("VerschiebeZeilenDieDenTextEnthalten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschiebe Zeilen, die den Text nicht enthalten, an Position X: ähnelt.
        /// </summary>
        internal static string VerschiebeZeilenDieDenTextNichtEnthalten {
            get {
                return ResourceManager.GetString("VerschiebeZeilenDieDenTextNichtEnthalten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschiebe Zeile x an Position Y: ähnelt.
        /// </summary>
        internal static string VerschiebeZeileNrX {
            get {
                return ResourceManager.GetString("VerschiebeZeileNrX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschobene Dateien ähnelt.
        /// </summary>
        internal static string VerschobeneDateien {
            get {
                return ResourceManager.GetString("VerschobeneDateien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Version nicht unterstützt ähnelt.
        /// </summary>
        internal static string VersionNichtUnterstützt {
            get {
                return ResourceManager.GetString("VersionNichtUnterstützt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versionsnummer ähnelt.
        /// </summary>
        internal static string Versionsnummer {
            get {
                return ResourceManager.GetString("Versionsnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die vom Anfang ähnelt.
        /// </summary>
        internal static string vomAnfang {
            get {
                return ResourceManager.GetString("vomAnfang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die vom Ende ähnelt.
        /// </summary>
        internal static string vomEnde {
            get {
                return ResourceManager.GetString("vomEnde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die vom Ersten des Monats bis Heute ähnelt.
        /// </summary>
        internal static string VomErstenDesMonatsBisHeute {
            get {
                return ResourceManager.GetString("VomErstenDesMonatsBisHeute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die von ähnelt.
        /// </summary>
        internal static string von {
            get {
                return ResourceManager.GetString("von", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die von bis ähnelt.
        /// </summary>
        internal static string VonBis {
            get {
                return ResourceManager.GetString("VonBis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Von Seite ähnelt.
        /// </summary>
        internal static string VonSeite {
            get {
                return ResourceManager.GetString("VonSeite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorgabe ähnelt.
        /// </summary>
        internal static string Vorgabe {
            get {
                return ResourceManager.GetString("Vorgabe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorgang abbrechen ähnelt.
        /// </summary>
        internal static string VorgangAbbrechen {
            get {
                return ResourceManager.GetString("VorgangAbbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vormonat ähnelt.
        /// </summary>
        internal static string Vormonat {
            get {
                return ResourceManager.GetString("Vormonat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorschaudateiname ähnelt.
        /// </summary>
        internal static string Vorschaudateiname {
            get {
                return ResourceManager.GetString("Vorschaudateiname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Vorschau möglich ähnelt.
        /// </summary>
        internal static string VorschauNichtMöglich {
            get {
                return ResourceManager.GetString("VorschauNichtMöglich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vortag ähnelt.
        /// </summary>
        internal static string Vortag {
            get {
                return ResourceManager.GetString("Vortag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorwoche ähnelt.
        /// </summary>
        internal static string Vorwoche {
            get {
                return ResourceManager.GetString("Vorwoche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warte auf ähnelt.
        /// </summary>
        internal static string WarteAuf {
            get {
                return ResourceManager.GetString("WarteAuf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weiter ähnelt.
        /// </summary>
        internal static string Weiter {
            get {
                return ResourceManager.GetString("Weiter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weiterverarbeitete Dateien ähnelt.
        /// </summary>
        internal static string WeiterverarbeiteteDateien {
            get {
                return ResourceManager.GetString("WeiterverarbeiteteDateien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weiterverarbeitung ähnelt.
        /// </summary>
        internal static string Weiterverarbeitung {
            get {
                return ResourceManager.GetString("Weiterverarbeitung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Windows-Benutzername ähnelt.
        /// </summary>
        internal static string WindowsBenutzername {
            get {
                return ResourceManager.GetString("WindowsBenutzername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Woche ähnelt.
        /// </summary>
        internal static string Woche {
            get {
                return ResourceManager.GetString("Woche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die x ist kein gültiger Drucker ähnelt.
        /// </summary>
        internal static string XIstKeinGültigerDrucker {
            get {
                return ResourceManager.GetString("XIstKeinGültigerDrucker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ist nicht bereit ähnelt.
        /// </summary>
        internal static string XIstnichtBereit {
            get {
                return ResourceManager.GetString("XIstnichtBereit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahl ähnelt.
        /// </summary>
        internal static string Zahl {
            get {
                return ResourceManager.GetString("Zahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Zahl kann nicht konvertiert werden ähnelt.
        /// </summary>
        internal static string ZahlKannNichtKonvertiertWerden {
            get {
                return ResourceManager.GetString("ZahlKannNichtKonvertiertWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Zahl liegt nicht zwischen x und y ähnelt.
        /// </summary>
        internal static string ZahlLiegtNichtZwischen {
            get {
                return ResourceManager.GetString("ZahlLiegtNichtZwischen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeichen ähnelt.
        /// </summary>
        internal static string Zeichen {
            get {
                return ResourceManager.GetString("Zeichen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeilen ähnelt.
        /// </summary>
        internal static string Zeilen {
            get {
                return ResourceManager.GetString("Zeilen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitraum ähnelt.
        /// </summary>
        internal static string Zeitraum {
            get {
                return ResourceManager.GetString("Zeitraum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zentriert ähnelt.
        /// </summary>
        internal static string Zentriert {
            get {
                return ResourceManager.GetString("Zentriert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ziffer ähnelt.
        /// </summary>
        internal static string Ziffer {
            get {
                return ResourceManager.GetString("Ziffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht alle zu druckenden Seiten sind bis zum Ende des Dokuments vorhanden. ähnelt.
        /// </summary>
        internal static string ZuDruckendeSeitenAußerhalb {
            get {
                return ResourceManager.GetString("ZuDruckendeSeitenAußerhalb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die zwischen ähnelt.
        /// </summary>
        internal static string zwischen {
            get {
                return ResourceManager.GetString("zwischen", resourceCulture);
            }
        }
    }
}
