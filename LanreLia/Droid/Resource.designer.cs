#pragma warning disable 1591

namespace LanreLia.Droid {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		public partial class Id {
			
			public const int Accedi = 2131296257;
			
			public const int acconsento = 2131296332;
			
			public const int acquisitButton = 2131296333;
			
			public const int acquisti = 2131296334;
			
			public const int action0 = 2131296335;
			
			public const int actions = 2131296354;
			
			public const int action_bar = 2131296336;
			
			public const int action_bar_activity_content = 2131296337;
			
			public const int action_bar_container = 2131296338;
			
			public const int action_bar_root = 2131296339;
			
			public const int action_bar_spinner = 2131296340;
			
			public const int action_bar_subtitle = 2131296341;
			
			public const int action_bar_title = 2131296342;
			
			public const int action_container = 2131296343;
			
			public const int action_context_bar = 2131296344;
			
			public const int action_divider = 2131296345;
			
			public const int action_image = 2131296346;
			
			public const int action_menu_divider = 2131296347;
			
			public const int action_menu_presenter = 2131296348;
			
			public const int action_mode_bar = 2131296349;
			
			public const int action_mode_bar_stub = 2131296350;
			
			public const int action_mode_close_button = 2131296351;
			
			public const int action_more = 2131296352;
			
			public const int action_text = 2131296353;
			
			public const int activity_chooser_view_content = 2131296355;
			
			public const int @add = 2131296356;
			
			public const int add_ingredienti_personalizza_layout = 2131296357;
			
			public const int add_number_products = 2131296358;
			
			public const int add_prodotto = 2131296359;
			
			public const int add_products_text = 2131296360;
			
			public const int add_sign_products_text = 2131296361;
			
			public const int adjust_height = 2131296362;
			
			public const int adjust_width = 2131296363;
			
			public const int aggiornaPre = 2131296364;
			
			public const int aggiornaTotale = 2131296365;
			
			public const int aggiungi_self_order = 2131296366;
			
			public const int alertTitle = 2131296368;
			
			public const int all = 2131296369;
			
			public const int alMittente = 2131296367;
			
			public const int ALT = 2131296256;
			
			public const int always = 2131296370;
			
			public const int annullamento = 2131296371;
			
			public const int appbar = 2131296374;
			
			public const int app_bar = 2131296372;
			
			public const int app_bar_layout = 2131296373;
			
			public const int asporto = 2131296375;
			
			public const int @async = 2131296376;
			
			public const int auto = 2131296377;
			
			public const int banner_imageView = 2131296378;
			
			public const int BarCode = 2131296258;
			
			public const int barcode = 2131296379;
			
			public const int beginning = 2131296380;
			
			public const int blocking = 2131296381;
			
			public const int booking = 2131296382;
			
			public const int bottom = 2131296383;
			
			public const int bottone_aggingi = 2131296384;
			
			public const int bottone_chiudi = 2131296385;
			
			public const int bottone_confer_pagamento = 2131296386;
			
			public const int bottone_contattaci = 2131296387;
			
			public const int bottone_filtra = 2131296388;
			
			public const int bottone_occupa = 2131296389;
			
			public const int bottone_ordina = 2131296390;
			
			public const int bottone_paga = 2131296391;
			
			public const int bottone_riepilogo = 2131296392;
			
			public const int bottonie_aggiunti_variante = 2131296393;
			
			public const int bottonie_annulla_interno_variante = 2131296394;
			
			public const int bottonie_conferma_interno_variante = 2131296395;
			
			public const int bottonie_conferma_variante = 2131296396;
			
			public const int buttom_wizard_skip = 2131296397;
			
			public const int buttonAcquistiLayout = 2131296398;
			
			public const int buttonAggiungi = 2131296399;
			
			public const int buttonCambia = 2131296400;
			
			public const int buttonCeckBoxtRegalo = 2131296401;
			
			public const int buttonDatiFattuarzione = 2131296402;
			
			public const int buttonDettaglioEsercente = 2131296403;
			
			public const int buttonEliminaParent = 2131296404;
			
			public const int buttonPagamentoLayout = 2131296405;
			
			public const int buttonPanel = 2131296406;
			
			public const int buttonPosizioneSottoToolbar = 2131296407;
			
			public const int buttonPrenotazioneLayout = 2131296408;
			
			public const int buttonRegalo = 2131296409;
			
			public const int buttons = 2131296417;
			
			public const int buttonSpedizioneLayout = 2131296410;
			
			public const int buttons_layout = 2131296418;
			
			public const int button_aggiungi_serviz = 2131296411;
			
			public const int button_booking = 2131296412;
			
			public const int button_conferma_serviz = 2131296413;
			
			public const int button_personalizza = 2131296414;
			
			public const int button_personalizza_layout = 2131296415;
			
			public const int button_remove_product = 2131296416;
			
			public const int buy = 2131296419;
			
			public const int calendarView = 2131296420;
			
			public const int cambiaSottoToolbar = 2131296421;
			
			public const int cambia_colore_prodotto = 2131296422;
			
			public const int cambia_colore_prodotto_sfondo = 2131296423;
			
			public const int cambia_txtSottoToolbar = 2131296424;
			
			public const int cancel_action = 2131296425;
			
			public const int Cap = 2131296262;
			
			public const int CAP = 2131296259;
			
			public const int cap_LinearLayout = 2131296426;
			
			public const int caratteristicheLayout = 2131296427;
			
			public const int card = 2131296428;
			
			public const int carello = 2131296429;
			
			public const int carrello_txt = 2131296430;
			
			public const int CashBack = 2131296263;
			
			public const int cashbackAccreditatoLabel_Dettagliocashback = 2131296432;
			
			public const int cashbackAccreditato_Dettagliocashback = 2131296433;
			
			public const int cashbackButton = 2131296434;
			
			public const int cashbacklabel = 2131296443;
			
			public const int cashBackList = 2131296431;
			
			public const int cashbackSaldoLabel_Dettagliocashback = 2131296435;
			
			public const int cashbackSaldo_Dettagliocashback = 2131296436;
			
			public const int cashbackUtilizzatoLabel_Dettagliocashback = 2131296437;
			
			public const int cashbackUtilizzato_Dettagliocashback = 2131296438;
			
			public const int cashback_edit = 2131296440;
			
			public const int cashback_LinearLayout = 2131296439;
			
			public const int cashback_name = 2131296441;
			
			public const int cashback_text = 2131296442;
			
			public const int categorie = 2131296444;
			
			public const int Cellulare = 2131296264;
			
			public const int center = 2131296445;
			
			public const int center_horizontal = 2131296446;
			
			public const int center_vertical = 2131296447;
			
			public const int cerca = 2131296448;
			
			public const int cercaIcona = 2131296449;
			
			public const int CercaTesto = 2131296265;
			
			public const int CF = 2131296260;
			
			public const int checkbox = 2131296452;
			
			public const int checkBoxRegalo = 2131296450;
			
			public const int checkbox_wizard = 2131296453;
			
			public const int check_box_mostra_conto = 2131296451;
			
			public const int chiave = 2131296454;
			
			public const int chronometer = 2131296455;
			
			public const int clienteProdottoCell = 2131296456;
			
			public const int clip_horizontal = 2131296457;
			
			public const int clip_vertical = 2131296458;
			
			public const int CodiceIncaricato = 2131296266;
			
			public const int CodiceSponsor = 2131296267;
			
			public const int CodiceUnivocoSDI = 2131296268;
			
			public const int Cognome = 2131296269;
			
			public const int cognome_parent = 2131296459;
			
			public const int collapseActionView = 2131296460;
			
			public const int collapsing_toolbar = 2131296461;
			
			public const int commentoRecensisciProdotto = 2131296463;
			
			public const int commentProdottoCell = 2131296462;
			
			public const int Comune = 2131296270;
			
			public const int ComuneEstero = 2131296271;
			
			public const int container = 2131296464;
			
			public const int contanti = 2131296465;
			
			public const int contattaci = 2131296466;
			
			public const int content = 2131296467;
			
			public const int contentFrame = 2131296468;
			
			public const int contentPanel = 2131296469;
			
			public const int coordinator = 2131296470;
			
			public const int Coperti = 2131296272;
			
			public const int Coperti_TextInputLayout = 2131296273;
			
			public const int copiaDatiSwitch = 2131296471;
			
			public const int costoProdotti = 2131296472;
			
			public const int costoProdotti_txt = 2131296473;
			
			public const int costoSpedizione_txt = 2131296474;
			
			public const int costo_prodotti_txt = 2131296475;
			
			public const int costo_spedizione_txt = 2131296476;
			
			public const int countCarello = 2131296477;
			
			public const int creazione_data = 2131296478;
			
			public const int creazione_data_txt = 2131296479;
			
			public const int CTRL = 2131296261;
			
			public const int current_user_prenotazione_txt = 2131296480;
			
			public const int custom = 2131296481;
			
			public const int customPanel = 2131296482;
			
			public const int dark = 2131296484;
			
			public const int da_pagare_txt = 2131296483;
			
			public const int Data = 2131296274;
			
			public const int DataOrdine = 2131296275;
			
			public const int data_cashback = 2131296486;
			
			public const int data_Dettagliocashback = 2131296485;
			
			public const int data_prenotazione_txt = 2131296487;
			
			public const int Data_TextInputLayout = 2131296276;
			
			public const int dateProdottoCell = 2131296488;
			
			public const int decorated_disabled = 2131296490;
			
			public const int decor_content_parent = 2131296489;
			
			public const int defaults = 2131296492;
			
			public const int default_activity_button = 2131296491;
			
			public const int delete_button_img = 2131296493;
			
			public const int description = 2131296494;
			
			public const int descrizione = 2131296495;
			
			public const int descrizioneEsercenteWebView = 2131296496;
			
			public const int descrizioneLayout = 2131296497;
			
			public const int descrizionePagamentoLabel = 2131296498;
			
			public const int descrizionePagamentoLayout = 2131296499;
			
			public const int descrizioneProdotto = 2131296500;
			
			public const int descrizione_promo = 2131296501;
			
			public const int design_bottom_sheet = 2131296502;
			
			public const int design_menu_item_action_area = 2131296503;
			
			public const int design_menu_item_action_area_stub = 2131296504;
			
			public const int design_menu_item_text = 2131296505;
			
			public const int design_navigation_view = 2131296506;
			
			public const int destinatario = 2131296507;
			
			public const int detail_image = 2131296508;
			
			public const int disableHome = 2131296509;
			
			public const int disc1 = 2131296510;
			
			public const int disponibilitaLabel_promo = 2131296511;
			
			public const int disponibilita_promo = 2131296512;
			
			public const int disponibilita_promo_linearlayout = 2131296513;
			
			public const int disponibilita_taglia = 2131296514;
			
			public const int distanzaCrescente = 2131296515;
			
			public const int distanzaDecrescente = 2131296516;
			
			public const int drawer_layout = 2131296517;
			
			public const int Edit = 2131296277;
			
			public const int editTextFiltra = 2131296518;
			
			public const int edittextMessaggioRegalo = 2131296533;
			
			public const int edittext_contanti = 2131296534;
			
			public const int edittext_moneta = 2131296535;
			
			public const int edittext_numero = 2131296536;
			
			public const int edittext_totale = 2131296537;
			
			public const int edittext_totale_da_pagare = 2131296538;
			
			public const int edit_cashback = 2131296519;
			
			public const int edit_moneta = 2131296520;
			
			public const int edit_num_img = 2131296521;
			
			public const int edit_punti_fidelity = 2131296522;
			
			public const int edit_query = 2131296523;
			
			public const int edit_text_coperti_booking = 2131296524;
			
			public const int edit_text_data_booking = 2131296525;
			
			public const int edit_text_durata = 2131296526;
			
			public const int edit_text_email = 2131296527;
			
			public const int edit_text_location_booking = 2131296528;
			
			public const int edit_text_nome_cognome = 2131296529;
			
			public const int edit_text_note = 2131296530;
			
			public const int edit_text_telefono = 2131296531;
			
			public const int edit_wallet = 2131296532;
			
			public const int elimina = 2131296539;
			
			public const int Email = 2131296278;
			
			public const int email = 2131296540;
			
			public const int EmailConferma = 2131296279;
			
			public const int EmailPEC = 2131296280;
			
			public const int EmailPrenotazione = 2131296281;
			
			public const int email_login_form = 2131296541;
			
			public const int end = 2131296542;
			
			public const int endLineView = 2131296543;
			
			public const int endLineView0 = 2131296544;
			
			public const int endLineView1 = 2131296545;
			
			public const int endLineView3 = 2131296546;
			
			public const int endLineViewTOT = 2131296547;
			
			public const int end_padder = 2131296548;
			
			public const int enterAlways = 2131296549;
			
			public const int enterAlwaysCollapsed = 2131296550;
			
			public const int esecente_cashback = 2131296552;
			
			public const int esecente_Dettagliocashback = 2131296551;
			
			public const int esercente = 2131296553;
			
			public const int esercente_promo = 2131296554;
			
			public const int eventiEsercente = 2131296555;
			
			public const int eventiEsercenteIcon = 2131296556;
			
			public const int eventiEsercenteLayout = 2131296557;
			
			public const int exitUntilCollapsed = 2131296558;
			
			public const int expandable_listview_varianti = 2131296564;
			
			public const int expandable_list_comanda_me = 2131296560;
			
			public const int expandable_list_comanda_temporanea = 2131296561;
			
			public const int expandable_list_comanda_tutti = 2131296562;
			
			public const int expandable_list_filtri = 2131296563;
			
			public const int expanded_menu = 2131296565;
			
			public const int expand_activities_button = 2131296559;
			
			public const int fab = 2131296566;
			
			public const int facebookButton = 2131296567;
			
			public const int facebookButtonNew = 2131296568;
			
			public const int Fax = 2131296283;
			
			public const int Fidelity = 2131296284;
			
			public const int fidelity = 2131296569;
			
			public const int fidelityButton = 2131296570;
			
			public const int fidelity_layout = 2131296571;
			
			public const int fill = 2131296572;
			
			public const int fill_horizontal = 2131296573;
			
			public const int fill_vertical = 2131296574;
			
			public const int filtra = 2131296575;
			
			public const int filtraSottoToolbar = 2131296576;
			
			public const int filtra_imageViewSottoToolbar = 2131296577;
			
			public const int filtra_txt = 2131296578;
			
			public const int filtra_txtSottoToolbar = 2131296579;
			
			public const int filtroMese = 2131296580;
			
			public const int filtroMeseM = 2131296581;
			
			public const int filtroMeseP = 2131296582;
			
			public const int filtroOggi = 2131296583;
			
			public const int filtroSettimana = 2131296584;
			
			public const int filtroSettimanaM = 2131296585;
			
			public const int filtroSettimanaP = 2131296586;
			
			public const int filtroTutte = 2131296587;
			
			public const int @fixed = 2131296588;
			
			public const int forever = 2131296589;
			
			public const int frame_imageview_wizard = 2131296590;
			
			public const int frame_wizard = 2131296591;
			
			public const int free = 2131296592;
			
			public const int free_layout = 2131296593;
			
			public const int friday = 2131296594;
			
			public const int FUNCTION = 2131296282;
			
			public const int Genere = 2131296285;
			
			public const int gestisciIncaricato = 2131296595;
			
			public const int giornoText = 2131296596;
			
			public const int gridGallery = 2131296597;
			
			public const int gridGallery2 = 2131296598;
			
			public const int gridImage = 2131296599;
			
			public const int grid_view_coperti = 2131296600;
			
			public const int grid_view_location = 2131296601;
			
			public const int grid_view_orari = 2131296602;
			
			public const int griglia = 2131296603;
			
			public const int header = 2131296604;
			
			public const int heart = 2131296605;
			
			public const int heart_sfondo = 2131296606;
			
			public const int home = 2131296607;
			
			public const int homeAsUp = 2131296608;
			
			public const int hybrid = 2131296609;
			
			public const int icon = 2131296610;
			
			public const int icona = 2131296616;
			
			public const int iconaAggiuntaVariante = 2131296617;
			
			public const int iconaLocaleArticolo = 2131296618;
			
			public const int iconaRimuovi = 2131296619;
			
			public const int iconaRimuoviIngrediente1 = 2131296620;
			
			public const int iconaRimuoviIngrediente2 = 2131296621;
			
			public const int iconaSottoToolbar = 2131296622;
			
			public const int icona_image_view = 2131296623;
			
			public const int icon_carrello = 2131296611;
			
			public const int icon_fidelity = 2131296612;
			
			public const int icon_group = 2131296613;
			
			public const int icon_only = 2131296614;
			
			public const int icon_title_prodotti = 2131296615;
			
			public const int IdOrdine = 2131296286;
			
			public const int IdOrdineApertura = 2131296287;
			
			public const int IdStatoOrdine = 2131296288;
			
			public const int IdStatoPagamento = 2131296289;
			
			public const int ifRoom = 2131296624;
			
			public const int image = 2131296625;
			
			public const int imageArticolo = 2131296626;
			
			public const int imageCashbackAccreditato = 2131296627;
			
			public const int imageCashbackSpendibile = 2131296628;
			
			public const int imageConsegnaDisponibile = 2131296629;
			
			public const int imageEsercente = 2131296630;
			
			public const int imageOrdineMinimo = 2131296631;
			
			public const int imageView12 = 2131296632;
			
			public const int imageView3 = 2131296633;
			
			public const int imageView7 = 2131296634;
			
			public const int imageViewHeader = 2131296635;
			
			public const int imageViewIndirizzoEsercente = 2131296636;
			
			public const int imageViewPosizioneEsercente = 2131296637;
			
			public const int imageview_delete_button_img = 2131296645;
			
			public const int imageview_edit_num_img = 2131296646;
			
			public const int imageview_icona = 2131296647;
			
			public const int imageview_wizard = 2131296648;
			
			public const int image_promo = 2131296638;
			
			public const int image_view_banner = 2131296639;
			
			public const int image_view_coperti = 2131296640;
			
			public const int image_view_data = 2131296641;
			
			public const int image_view_location = 2131296642;
			
			public const int image_view_ora = 2131296643;
			
			public const int image_view_servizi = 2131296644;
			
			public const int imgPreferiti = 2131296649;
			
			public const int importoLabel_promo = 2131296650;
			
			public const int importoSpesoLabel_Dettagliocashback = 2131296651;
			
			public const int importoSpeso_Dettagliocashback = 2131296652;
			
			public const int importoTotaleLabel_Dettagliocashback = 2131296653;
			
			public const int importoTotale_Dettagliocashback = 2131296654;
			
			public const int importo_promo = 2131296655;
			
			public const int importo_promo_linearlayout = 2131296656;
			
			public const int incaricato = 2131296657;
			
			public const int incaricato_action = 2131296658;
			
			public const int Indirizzo = 2131296290;
			
			public const int info = 2131296659;
			
			public const int Informativa = 2131296291;
			
			public const int informativa = 2131296663;
			
			public const int info_imageView = 2131296660;
			
			public const int info_self_order = 2131296661;
			
			public const int info_text_view = 2131296662;
			
			public const int ingredienti_add_linear_layout = 2131296664;
			
			public const int ingredienti_add_text = 2131296665;
			
			public const int ingredienti_add_valori_text = 2131296666;
			
			public const int ingredienti_button_text = 2131296667;
			
			public const int ingredienti_linear_layout = 2131296668;
			
			public const int ingredienti_personalizza_layout = 2131296669;
			
			public const int ingredienti_products_linearlayout = 2131296670;
			
			public const int ingredienti_products_title = 2131296671;
			
			public const int ingredienti_remove_linear_layout = 2131296672;
			
			public const int ingredienti_remove_text = 2131296673;
			
			public const int ingredienti_remove_valori_text = 2131296674;
			
			public const int ingredienti_text = 2131296675;
			
			public const int ingredienti_view = 2131296676;
			
			public const int input_indirizzo = 2131296677;
			
			public const int input_layout_indirizzo = 2131296678;
			
			public const int insertToken = 2131296679;
			
			public const int Invia = 2131296292;
			
			public const int inviaPwd = 2131296680;
			
			public const int inviaRecensisciProdotto = 2131296681;
			
			public const int iscritti_corsi_imageView = 2131296682;
			
			public const int italic = 2131296683;
			
			public const int item_touch_helper_previous_elevation = 2131296684;
			
			public const int largeLabel = 2131296685;
			
			public const int layoutConsegnaDisponibile = 2131296686;
			
			public const int layoutFiltra = 2131296687;
			
			public const int layoutInfoOrdine = 2131296688;
			
			public const int layoutOrdineMinimo = 2131296689;
			
			public const int layoutRecensisciProdotto = 2131296690;
			
			public const int layout_aggiungi = 2131296691;
			
			public const int layout_articolo_selezionato = 2131296692;
			
			public const int layout_background = 2131296693;
			
			public const int layout_barcode = 2131296694;
			
			public const int layout_base = 2131296695;
			
			public const int layout_border = 2131296696;
			
			public const int layout_bottone_aggiungi_varianti = 2131296697;
			
			public const int layout_bottone_annulla_interno_varianti = 2131296698;
			
			public const int layout_bottone_conferma_interno_varianti = 2131296699;
			
			public const int layout_bottone_conferma_varianti = 2131296700;
			
			public const int layout_bottoni = 2131296701;
			
			public const int layout_bottoni_variante = 2131296702;
			
			public const int layout_comanda_intera = 2131296703;
			
			public const int layout_comanda_temporanea = 2131296704;
			
			public const int layout_creazione = 2131296705;
			
			public const int layout_default = 2131296706;
			
			public const int layout_filtri = 2131296707;
			
			public const int layout_image = 2131296708;
			
			public const int layout_ingredienti = 2131296709;
			
			public const int layout_ingredienti_add = 2131296710;
			
			public const int layout_ingredienti_remove = 2131296711;
			
			public const int layout_lista_ingredienti = 2131296712;
			
			public const int layout_lista_ingredienti_variante = 2131296713;
			
			public const int layout_lista_variante = 2131296714;
			
			public const int layout_modifica_ordine = 2131296715;
			
			public const int layout_nome_utente = 2131296716;
			
			public const int layout_note = 2131296717;
			
			public const int layout_num = 2131296718;
			
			public const int layout_ordine = 2131296719;
			
			public const int layout_pagamento_cassa = 2131296720;
			
			public const int layout_prodotto_variante = 2131296721;
			
			public const int layout_remove_product = 2131296722;
			
			public const int layout_scelta_pagamento = 2131296723;
			
			public const int layout_servizi = 2131296724;
			
			public const int layout_servizi_image = 2131296725;
			
			public const int layout_stato = 2131296726;
			
			public const int layout_stato_prodotto = 2131296727;
			
			public const int layout_textview_aggiungi_varianti = 2131296728;
			
			public const int layout_tot = 2131296729;
			
			public const int layout_totale = 2131296730;
			
			public const int left = 2131296731;
			
			public const int Legame = 2131296293;
			
			public const int legame_parent = 2131296732;
			
			public const int light = 2131296733;
			
			public const int line1 = 2131296734;
			
			public const int line3 = 2131296735;
			
			public const int lineaLayoutColore = 2131296736;
			
			public const int lineaLayoutMessaggioRegalo = 2131296737;
			
			public const int lineaLayoutNonDisponibile = 2131296738;
			
			public const int lineaLayoutRegalo = 2131296739;
			
			public const int lineaLayoutSottoToolbar = 2131296740;
			
			public const int lineaLayoutTaglia = 2131296741;
			
			public const int linearl = 2131296789;
			
			public const int linearLayout = 2131296742;
			
			public const int linearLayout0 = 2131296743;
			
			public const int linearLayout1 = 2131296744;
			
			public const int linearLayout2 = 2131296745;
			
			public const int linearLayout3 = 2131296746;
			
			public const int linearLayoutArrow = 2131296747;
			
			public const int linearLayoutArrowArticolo = 2131296748;
			
			public const int linearLayoutAttributoProdotto = 2131296749;
			
			public const int linearLayoutCashbackAccreditato = 2131296750;
			
			public const int linearLayoutCashbackEsercente = 2131296751;
			
			public const int linearLayoutCashbackSpendibile = 2131296752;
			
			public const int linearLayoutCashbackSpendibileEsercente = 2131296753;
			
			public const int linearLayoutColore = 2131296754;
			
			public const int linearLayoutEsercentePosizione = 2131296755;
			
			public const int linearlayoutFiltraSottoToolbar = 2131296790;
			
			public const int linearLayoutPosizioneSottoToolbar = 2131296756;
			
			public const int linearLayoutPrezzoCartellino = 2131296757;
			
			public const int linearLayoutRegalo = 2131296758;
			
			public const int linearLayoutSottoToolbarSecondary = 2131296759;
			
			public const int linearMarker = 2131296760;
			
			public const int linear_buttom_wizard_skip = 2131296761;
			
			public const int linear_checkbox_wizard = 2131296762;
			
			public const int linear_comanda_fase = 2131296763;
			
			public const int linear_contanti = 2131296764;
			
			public const int linear_coperti_booking = 2131296765;
			
			public const int linear_data_booking = 2131296766;
			
			public const int linear_documento_tipo = 2131296767;
			
			public const int linear_durata = 2131296768;
			
			public const int linear_email = 2131296769;
			
			public const int linear_info_ordine = 2131296770;
			
			public const int linear_layout_coperti = 2131296771;
			
			public const int linear_layout_data = 2131296772;
			
			public const int linear_layout_location = 2131296773;
			
			public const int linear_layout_ora = 2131296774;
			
			public const int linear_layout_servizi = 2131296775;
			
			public const int linear_layout_view_date = 2131296776;
			
			public const int linear_location_booking = 2131296777;
			
			public const int linear_metodo_pagamento = 2131296778;
			
			public const int linear_moneta = 2131296779;
			
			public const int linear_nome_cognome = 2131296780;
			
			public const int linear_note = 2131296781;
			
			public const int linear_note_moneta = 2131296782;
			
			public const int linear_personale = 2131296783;
			
			public const int linear_seleziona_taglia = 2131296784;
			
			public const int linear_telefono = 2131296785;
			
			public const int linear_totale = 2131296786;
			
			public const int linear_totale_da_pagare = 2131296787;
			
			public const int linear_wizard = 2131296788;
			
			public const int lista = 2131296796;
			
			public const int listMode = 2131296791;
			
			public const int listview = 2131296797;
			
			public const int listviewAttributiProdotto = 2131296798;
			
			public const int listViewSearch = 2131296792;
			
			public const int listview_background_shape = 2131296799;
			
			public const int listview_ingredienti = 2131296800;
			
			public const int list_item = 2131296793;
			
			public const int list_preferiti = 2131296794;
			
			public const int list_review = 2131296795;
			
			public const int location = 2131296801;
			
			public const int location_LinearLayout = 2131296802;
			
			public const int Log = 2131296294;
			
			public const int login = 2131296803;
			
			public const int login_form = 2131296804;
			
			public const int logoutButton = 2131296805;
			
			public const int luogRitioPrenotazione = 2131296806;
			
			public const int luogRitioPrenotazione_linear = 2131296807;
			
			public const int luogRitioPrenotazione_txt = 2131296808;
			
			public const int mainFragment = 2131296809;
			
			public const int main_content = 2131296810;
			
			public const int map = 2131296811;
			
			public const int map_button = 2131296812;
			
			public const int masked = 2131296813;
			
			public const int material_calendar_view_date = 2131296814;
			
			public const int max_user_prenotazione_txt = 2131296815;
			
			public const int mcv_pager = 2131296816;
			
			public const int media_actions = 2131296817;
			
			public const int meseText = 2131296818;
			
			public const int message = 2131296819;
			
			public const int Messaggio = 2131296296;
			
			public const int META = 2131296295;
			
			public const int metodo_pagamento_LinearLayout = 2131296820;
			
			public const int middle = 2131296821;
			
			public const int mini = 2131296823;
			
			public const int miniatura = 2131296824;
			
			public const int miniaturaEvento = 2131296825;
			
			public const int min_user_prenotazione_txt = 2131296822;
			
			public const int modificaButton = 2131296826;
			
			public const int modulo_prenotazione_txt = 2131296827;
			
			public const int modulo_spedizione_txt = 2131296828;
			
			public const int monday = 2131296829;
			
			public const int monetaButton = 2131296830;
			
			public const int monetalabel = 2131296834;
			
			public const int moneta_comp_layout = 2131296832;
			
			public const int moneta_comp_txt = 2131296833;
			
			public const int moneta_LinearLayout = 2131296831;
			
			public const int month = 2131296835;
			
			public const int multiply = 2131296836;
			
			public const int Nascita = 2131296297;
			
			public const int nascita_parent = 2131296839;
			
			public const int navigation_header_container = 2131296841;
			
			public const int nav_view = 2131296840;
			
			public const int Nazione = 2131296298;
			
			public const int negozio_action = 2131296842;
			
			public const int never = 2131296843;
			
			public const int Nome = 2131296299;
			
			public const int nome = 2131296844;
			
			public const int NomeCognome = 2131296300;
			
			public const int NomeCognomePrenotazione = 2131296301;
			
			public const int nomeCrescente = 2131296845;
			
			public const int nomeDecrescente = 2131296846;
			
			public const int NomeIncaricati = 2131296302;
			
			public const int nomeProdotto = 2131296847;
			
			public const int nome_parent = 2131296848;
			
			public const int nome_promo = 2131296849;
			
			public const int none = 2131296850;
			
			public const int nopro = 2131296851;
			
			public const int normal = 2131296852;
			
			public const int note = 2131296853;
			
			public const int NotePrenotazione = 2131296303;
			
			public const int noteScontiLabel = 2131296854;
			
			public const int noteScontiLayout = 2131296855;
			
			public const int note_linearlayout = 2131296856;
			
			public const int note_products = 2131296857;
			
			public const int note_products_title = 2131296858;
			
			public const int note_txt = 2131296859;
			
			public const int notification_background = 2131296860;
			
			public const int notification_main_column = 2131296861;
			
			public const int notification_main_column_container = 2131296862;
			
			public const int nPostiNumberPicker = 2131296837;
			
			public const int nPostiTextView = 2131296838;
			
			public const int num = 2131296863;
			
			public const int number_products = 2131296866;
			
			public const int numProd = 2131296864;
			
			public const int num_txt = 2131296865;
			
			public const int Oggetto = 2131296304;
			
			public const int oraFine = 2131296867;
			
			public const int oraInizio = 2131296868;
			
			public const int Orario = 2131296305;
			
			public const int Orario_TextInputLayout = 2131296306;
			
			public const int orario_textView = 2131296869;
			
			public const int ordina = 2131296870;
			
			public const int ordine_data = 2131296871;
			
			public const int ordine_data_txt = 2131296872;
			
			public const int other_months = 2131296873;
			
			public const int out_of_range = 2131296874;
			
			public const int paga = 2131296875;
			
			public const int pagamento_action = 2131296877;
			
			public const int paga_action = 2131296876;
			
			public const int parallax = 2131296878;
			
			public const int parentiButton = 2131296881;
			
			public const int parentPanel = 2131296879;
			
			public const int parent_add = 2131296880;
			
			public const int password = 2131296882;
			
			public const int Password = 2131296308;
			
			public const int password1 = 2131296883;
			
			public const int password2 = 2131296884;
			
			public const int PasswordConferma = 2131296309;
			
			public const int paypal = 2131296885;
			
			public const int pb = 2131296886;
			
			public const int photo_view = 2131296887;
			
			public const int PI = 2131296307;
			
			public const int pin = 2131296888;
			
			public const int planner_visual = 2131296889;
			
			public const int Posizione = 2131296310;
			
			public const int preferiti_prodotto = 2131296890;
			
			public const int preferiti_prodotto_sfondo = 2131296891;
			
			public const int preferito = 2131296892;
			
			public const int prenota = 2131296893;
			
			public const int prenotata_imageView = 2131296894;
			
			public const int prenotazione_del_txt = 2131296896;
			
			public const int prenotazione_LinearLayout = 2131296895;
			
			public const int prenotazioni = 2131296897;
			
			public const int prenotazioniButton = 2131296898;
			
			public const int prezzoCrescente = 2131296899;
			
			public const int prezzoDecrescente = 2131296900;
			
			public const int prezzoProdotto = 2131296901;
			
			public const int prezzoProdottoOfferta = 2131296902;
			
			public const int prezzo_taglia = 2131296903;
			
			public const int price = 2131296904;
			
			public const int prodotti = 2131296905;
			
			public const int prodottiOfferta = 2131296906;
			
			public const int prodottiOffertaIcon = 2131296907;
			
			public const int prodottiOffertaLayout = 2131296908;
			
			public const int prodotti_carrello = 2131296909;
			
			public const int prodotti_carrello_txt = 2131296910;
			
			public const int prodotti_txt = 2131296911;
			
			public const int profiloImg = 2131296912;
			
			public const int progress_circular = 2131296913;
			
			public const int progress_horizontal = 2131296914;
			
			public const int promozioniButton = 2131296915;
			
			public const int promozioniEsercente = 2131296916;
			
			public const int promozioniEsercenteIcon = 2131296917;
			
			public const int promozioniEsercenteLayout = 2131296918;
			
			public const int Provincia = 2131296311;
			
			public const int Punti = 2131296312;
			
			public const int PuntiIcon = 2131296313;
			
			public const int punti_fidelitylabel = 2131296921;
			
			public const int punti_fidelity_LinearLayout = 2131296919;
			
			public const int punti_fidelity_txt = 2131296920;
			
			public const int qnt_txt = 2131296922;
			
			public const int radio = 2131296923;
			
			public const int Ragione = 2131296314;
			
			public const int ratingBarProdotto = 2131296924;
			
			public const int ratingBarProdottoCell = 2131296925;
			
			public const int ratingBarRecensisciProdotto = 2131296926;
			
			public const int recapito = 2131296928;
			
			public const int recensioniProdotto = 2131296929;
			
			public const int recuperoPwd = 2131296930;
			
			public const int recupero_form = 2131296931;
			
			public const int recycler_view_servizi = 2131296932;
			
			public const int rec_pwd_form = 2131296927;
			
			public const int refresher = 2131296933;
			
			public const int Regione = 2131296315;
			
			public const int registrazione = 2131296934;
			
			public const int remove_ingredienti_personalizza_layout = 2131296935;
			
			public const int remove_number_products = 2131296936;
			
			public const int remove_products_text = 2131296937;
			
			public const int remove_sign_products_text = 2131296938;
			
			public const int Reset = 2131296316;
			
			public const int richiediFatturaSwitch = 2131296939;
			
			public const int richiediPwd = 2131296940;
			
			public const int riepilogo_carrello = 2131296941;
			
			public const int riepilogo_carrello_txt = 2131296942;
			
			public const int right = 2131296943;
			
			public const int right_icon = 2131296944;
			
			public const int right_side = 2131296945;
			
			public const int rimuoviButton = 2131296946;
			
			public const int saldo_cashback = 2131296947;
			
			public const int satellite = 2131296948;
			
			public const int saturday = 2131296949;
			
			public const int scadeTraLabel_promo = 2131296950;
			
			public const int scadeTra_promo = 2131296951;
			
			public const int scade_promo_linearlayout = 2131296952;
			
			public const int scegliDataTextView = 2131296953;
			
			public const int sceglieDataPrenotazione = 2131296957;
			
			public const int sceglieOrarioPrenotazione = 2131296958;
			
			public const int scegliLocaleNumberPicker = 2131296954;
			
			public const int scegliLocaleTextView = 2131296955;
			
			public const int ScegliOrarioConsegna = 2131296319;
			
			public const int scegliOrarioTextView = 2131296956;
			
			public const int scopri_bottone = 2131296959;
			
			public const int screen = 2131296960;
			
			public const int scroll = 2131296961;
			
			public const int scroll2 = 2131296962;
			
			public const int scrollable = 2131296968;
			
			public const int scrollIndicatorDown = 2131296963;
			
			public const int scrollIndicatorUp = 2131296964;
			
			public const int scrollView = 2131296965;
			
			public const int scrollView1 = 2131296966;
			
			public const int scroll_view_riepilogo = 2131296967;
			
			public const int searchIcon = 2131296969;
			
			public const int search_badge = 2131296970;
			
			public const int search_bar = 2131296971;
			
			public const int search_button = 2131296972;
			
			public const int search_close_btn = 2131296973;
			
			public const int search_edit_frame = 2131296974;
			
			public const int search_go_btn = 2131296975;
			
			public const int search_mag_icon = 2131296976;
			
			public const int search_plate = 2131296977;
			
			public const int search_src_text = 2131296978;
			
			public const int search_voice_btn = 2131296979;
			
			public const int select_dialog_listview = 2131296980;
			
			public const int separator_view = 2131296981;
			
			public const int servizi = 2131296982;
			
			public const int servizio_textView = 2131296983;
			
			public const int SHIFT = 2131296317;
			
			public const int shortcut = 2131296984;
			
			public const int showCustom = 2131296985;
			
			public const int showHome = 2131296986;
			
			public const int showTitle = 2131296987;
			
			public const int sinner_comanda_fase = 2131296988;
			
			public const int sinner_documento_tipo = 2131296989;
			
			public const int sinner_personale = 2131296990;
			
			public const int sinner_tipoPag = 2131296991;
			
			public const int smallLabel = 2131296992;
			
			public const int snackbar_action = 2131296993;
			
			public const int snackbar_text = 2131296994;
			
			public const int snap = 2131296995;
			
			public const int spacer = 2131296996;
			
			public const int spedizione = 2131296997;
			
			public const int spedizione_action = 2131296998;
			
			public const int spedizione_txt = 2131296999;
			
			public const int spinner_modifica_ordine = 2131297000;
			
			public const int split_action_bar = 2131297001;
			
			public const int src_atop = 2131297002;
			
			public const int src_in = 2131297003;
			
			public const int src_over = 2131297004;
			
			public const int standard = 2131297005;
			
			public const int start = 2131297006;
			
			public const int stato_linearlayout = 2131297007;
			
			public const int stato_txt = 2131297008;
			
			public const int status_bar_latest_event_content = 2131297009;
			
			public const int submenuarrow = 2131297010;
			
			public const int submit_area = 2131297011;
			
			public const int Suggeriti = 2131296320;
			
			public const int sunday = 2131297012;
			
			public const int supplemento_metodo_pagamento = 2131297013;
			
			public const int supplemento_metodo_pagamento_txt = 2131297014;
			
			public const int swipeContainer = 2131297015;
			
			public const int swipeContainerList = 2131297016;
			
			public const int swipeContainerListAttributiProdotto = 2131297017;
			
			public const int swipeContainerListCashback = 2131297018;
			
			public const int switch_richiedi_fattura = 2131297019;
			
			public const int SYM = 2131296318;
			
			public const int tabMode = 2131297020;
			
			public const int tabs = 2131297021;
			
			public const int talenti = 2131297022;
			
			public const int Talenti = 2131296321;
			
			public const int TalentiIcon = 2131296322;
			
			public const int talentilabel = 2131297025;
			
			public const int talenti_layout = 2131297023;
			
			public const int talenti_txt = 2131297024;
			
			public const int talento = 2131297026;
			
			public const int Telefono = 2131296323;
			
			public const int TelefonoPrenotazione = 2131296324;
			
			public const int terrain = 2131297027;
			
			public const int testo = 2131297028;
			
			public const int text = 2131297029;
			
			public const int text2 = 2131297030;
			
			public const int textCashbackAccreditato = 2131297031;
			
			public const int textCashbackSpendibile = 2131297032;
			
			public const int textConsegnaDisponibile = 2131297033;
			
			public const int textEsercentePreferiti = 2131297034;
			
			public const int textinput_counter = 2131297102;
			
			public const int textinput_error = 2131297103;
			
			public const int textOrdineMinimo = 2131297035;
			
			public const int textProdottoPreferiti = 2131297036;
			
			public const int textRecensioniProdotto = 2131297037;
			
			public const int textSpacerNoButtons = 2131297038;
			
			public const int textSpacerNoTitle = 2131297039;
			
			public const int textView = 2131297040;
			
			public const int textView2 = 2131297041;
			
			public const int textView3 = 2131297042;
			
			public const int textView4 = 2131297043;
			
			public const int textView5 = 2131297044;
			
			public const int textViewBonus = 2131297045;
			
			public const int textViewBonusBenvenuto = 2131297046;
			
			public const int textViewCashback = 2131297047;
			
			public const int textViewCashbackEsercente = 2131297048;
			
			public const int textViewCashbackMaxEsercente = 2131297049;
			
			public const int textViewCashbackSpendibileEsercente = 2131297050;
			
			public const int textViewCashbackSpendibileMaxEsercente = 2131297051;
			
			public const int textViewCashbackTitle = 2131297052;
			
			public const int textViewCat = 2131297053;
			
			public const int textViewCategoria = 2131297054;
			
			public const int textViewCategoriaLocaleArticolo = 2131297055;
			
			public const int textViewCategoriaSottoToolbar = 2131297056;
			
			public const int textViewCodice = 2131297057;
			
			public const int textViewColore = 2131297058;
			
			public const int textViewColoreLabel = 2131297059;
			
			public const int textViewColoreRegalo = 2131297060;
			
			public const int textViewColoreRegaloMessage = 2131297061;
			
			public const int TextViewDescrizione = 2131296325;
			
			public const int textViewDistanza = 2131297062;
			
			public const int textViewEmail = 2131297063;
			
			public const int textViewEsercente = 2131297064;
			
			public const int textViewIndirizzo = 2131297065;
			
			public const int textViewNome = 2131297066;
			
			public const int textViewNomeLocaleArticolo = 2131297067;
			
			public const int textViewNomeSottoToolbar = 2131297068;
			
			public const int textViewNonDisponibile = 2131297069;
			
			public const int textViewNote = 2131297070;
			
			public const int textViewNoteTitle = 2131297071;
			
			public const int textViewPozioneEsercente = 2131297072;
			
			public const int textViewPrezzo = 2131297073;
			
			public const int textViewPrezzoCartellino = 2131297074;
			
			public const int textViewPrezzoCartellinoLabel = 2131297075;
			
			public const int textViewPrezzoLabel = 2131297076;
			
			public const int textViewPrezzoOfferta = 2131297077;
			
			public const int textViewRegalo = 2131297078;
			
			public const int textViewStato = 2131297079;
			
			public const int textViewTaglia = 2131297080;
			
			public const int textViewTagliaLabel = 2131297081;
			
			public const int textview_aggiungi = 2131297104;
			
			public const int textview_aggiungi_varianti = 2131297105;
			
			public const int textview_barcode = 2131297106;
			
			public const int textview_comanda_fase = 2131297107;
			
			public const int textview_coperti = 2131297108;
			
			public const int textview_documento_tipo = 2131297109;
			
			public const int textview_esercente = 2131297110;
			
			public const int textview_ingredienti_add = 2131297111;
			
			public const int textview_ingredienti_add_valore = 2131297112;
			
			public const int textview_ingredienti_remove = 2131297113;
			
			public const int textview_ingredienti_remove_valore = 2131297114;
			
			public const int textview_ingredienti_titolo = 2131297115;
			
			public const int textview_moneta = 2131297116;
			
			public const int textview_nome = 2131297117;
			
			public const int textview_nome_utente = 2131297118;
			
			public const int textview_note = 2131297119;
			
			public const int textview_note_moneta = 2131297120;
			
			public const int textview_note_valore = 2131297121;
			
			public const int textview_numero = 2131297122;
			
			public const int textview_pagamento_cassa = 2131297123;
			
			public const int textview_prezzo = 2131297124;
			
			public const int textview_prezzoofferta = 2131297125;
			
			public const int textview_qta = 2131297126;
			
			public const int textview_qta_numero = 2131297127;
			
			public const int textview_qta_richiesta = 2131297128;
			
			public const int textview_scansiona = 2131297129;
			
			public const int textview_scelta_pagamento = 2131297130;
			
			public const int textview_seleziona_taglia = 2131297131;
			
			public const int textview_self_order = 2131297132;
			
			public const int textview_stato_prodotto = 2131297133;
			
			public const int textview_stato_valore = 2131297134;
			
			public const int textview_tipoPag = 2131297135;
			
			public const int textview_totale = 2131297136;
			
			public const int textview_totale_da_pagare = 2131297137;
			
			public const int text_durata = 2131297082;
			
			public const int text_input_password_toggle = 2131297083;
			
			public const int text_note = 2131297084;
			
			public const int text_ordine_minimo = 2131297085;
			
			public const int text_spedizione_gratuita = 2131297086;
			
			public const int text_view_articolo_selezionato = 2131297087;
			
			public const int text_view_articolo_servizio = 2131297088;
			
			public const int text_view_coperti = 2131297089;
			
			public const int text_view_coperti_booking = 2131297090;
			
			public const int text_view_data = 2131297091;
			
			public const int text_view_data_booking = 2131297092;
			
			public const int text_view_descrizione = 2131297093;
			
			public const int text_view_email = 2131297094;
			
			public const int text_view_location = 2131297095;
			
			public const int text_view_location_booking = 2131297096;
			
			public const int text_view_nome_cognome = 2131297097;
			
			public const int text_view_ora = 2131297098;
			
			public const int text_view_personale = 2131297099;
			
			public const int text_view_servizi = 2131297100;
			
			public const int text_view_telefono = 2131297101;
			
			public const int thursday = 2131297138;
			
			public const int time = 2131297139;
			
			public const int tipoPag = 2131297140;
			
			public const int tipoPag_txt = 2131297141;
			
			public const int tipoPrenotazione = 2131297142;
			
			public const int tipoPrenotazione_txt = 2131297143;
			
			public const int tipo_operazione_cashback = 2131297144;
			
			public const int title = 2131297145;
			
			public const int titleDividerNoCustom = 2131297146;
			
			public const int titleProdottoCell = 2131297147;
			
			public const int titleSelected = 2131297148;
			
			public const int title_modifica_ordine = 2131297149;
			
			public const int title_prodotti = 2131297150;
			
			public const int title_template = 2131297151;
			
			public const int title_title_prodotti = 2131297152;
			
			public const int titolo = 2131297153;
			
			public const int titoloAttributoProdotto = 2131297154;
			
			public const int toolbar = 2131297155;
			
			public const int top = 2131297156;
			
			public const int topPanel = 2131297157;
			
			public const int torna_home = 2131297158;
			
			public const int tot = 2131297159;
			
			public const int tot_prodotti = 2131297160;
			
			public const int tot_prodotti_txt = 2131297161;
			
			public const int tot_txt = 2131297162;
			
			public const int totale = 2131297163;
			
			public const int totaleDovuto = 2131297164;
			
			public const int TotaleOrdine = 2131296326;
			
			public const int totale_carrello = 2131297165;
			
			public const int totale_carrello_txt = 2131297166;
			
			public const int totale_txt = 2131297167;
			
			public const int touch_outside = 2131297168;
			
			public const int trattamento = 2131297169;
			
			public const int tuesday = 2131297170;
			
			public const int tuttiProdotti = 2131297171;
			
			public const int tuttiProdottiIcon = 2131297172;
			
			public const int tuttiProdottiLayout = 2131297173;
			
			public const int UltimiArrivi = 2131296327;
			
			public const int uniform = 2131297174;
			
			public const int up = 2131297175;
			
			public const int useLogo = 2131297176;
			
			public const int userIcon = 2131297177;
			
			public const int username = 2131297178;
			
			public const int Username = 2131296328;
			
			public const int vai_al_carrello = 2131297179;
			
			public const int valore = 2131297180;
			
			public const int valore_taglia = 2131297181;
			
			public const int view = 2131297182;
			
			public const int view0 = 2131297183;
			
			public const int view0Dettagliocashback = 2131297184;
			
			public const int view1 = 2131297185;
			
			public const int view1Cashback = 2131297186;
			
			public const int view1Taglie = 2131297187;
			
			public const int view2 = 2131297188;
			
			public const int view2Dettagliocashback = 2131297189;
			
			public const int viewSottoToolbar = 2131297190;
			
			public const int view_comanda_fase = 2131297191;
			
			public const int view_divider_1 = 2131297192;
			
			public const int view_divider_2 = 2131297193;
			
			public const int view_divider_3 = 2131297194;
			
			public const int view_divider_4 = 2131297195;
			
			public const int view_offset_helper = 2131297196;
			
			public const int visible = 2131297197;
			
			public const int wallet = 2131297198;
			
			public const int Wallet = 2131296329;
			
			public const int walletlabel = 2131297202;
			
			public const int WalletIcon = 2131296330;
			
			public const int wallet_layout = 2131297200;
			
			public const int wallet_LinearLayout = 2131297199;
			
			public const int wallet_txt = 2131297201;
			
			public const int Web = 2131296331;
			
			public const int webPage = 2131297203;
			
			public const int wednesday = 2131297204;
			
			public const int week = 2131297205;
			
			public const int wide = 2131297206;
			
			public const int withText = 2131297207;
			
			public const int wizard_checkbox1 = 2131297208;
			
			public const int wizard_checkbox2 = 2131297209;
			
			public const int wizard_checkbox3 = 2131297210;
			
			public const int wizard_checkbox4 = 2131297211;
			
			public const int wizard_container = 2131297212;
			
			public const int wizard_imageView = 2131297213;
			
			public const int wizard_image_full_imageView = 2131297214;
			
			public const int wizard_load_button1 = 2131297215;
			
			public const int wizard_load_button2 = 2131297216;
			
			public const int wizard_load_button3 = 2131297217;
			
			public const int wizard_load_button4 = 2131297218;
			
			public const int wizard_radio_1 = 2131297219;
			
			public const int wizard_radio_2 = 2131297220;
			
			public const int wizard_radio_3 = 2131297221;
			
			public const int wizard_radio_4 = 2131297222;
			
			public const int wizard_radio_5 = 2131297223;
			
			public const int wizard_skip_button1 = 2131297224;
			
			public const int wizard_skip_button2 = 2131297225;
			
			public const int wizard_skip_button3 = 2131297226;
			
			public const int wizard_skip_button4 = 2131297227;
			
			public const int wrap_content = 2131297228;
		}
	}
}
#pragma warning restore 1591
