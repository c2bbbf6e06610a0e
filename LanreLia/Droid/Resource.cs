#pragma warning disable 1591

namespace LanreLia.Droid
{
	public partial class Resource
	{
		public partial class Id
		{
			/// <summary>
			/// Static constructors run once per type, before the first access to a non-constant
			/// static member or the first instance. Reads of const fields are inlined at compile
			/// time and never trigger this constructor.
			/// </summary>
			static Id()
			{
				// Hands resource id bookkeeping to the Xamarin.Android runtime at type
				// initialisation. The call takes no arguments and relies on no state held by this
				// class.
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			/// <summary>
			/// Private so the class only groups ids and is never instantiated. The class is
			/// partial, so every declaration of it must keep this single constructor.
			/// </summary>
			private Id() { }
		}

		/// <summary>
		/// Integer resource ids use type byte 0x0a under the application package 0x7f, so every
		/// value here has the form 0x7f0aNNNN. Example: 0x7f0a0000 is 2130706432 + 0x0a0000
		/// (655360) = 2131361792, the first entry. Each later entry adds its index, so 0x7f0a000a
		/// is 2131361802.
		/// </summary>
		public class Integer
		{
			// aapt resource value: 0x7f0a0000
			public const int abc_config_activityDefaultDur = 2131361792;

			// aapt resource value: 0x7f0a0001
			public const int abc_config_activityShortDur = 2131361793;

			// aapt resource value: 0x7f0a0002
			public const int app_bar_elevation_anim_duration = 2131361794;

			// aapt resource value: 0x7f0a0003
			public const int bottom_sheet_slide_duration = 2131361795;

			// aapt resource value: 0x7f0a0004
			public const int cancel_button_image_alpha = 2131361796;

			// aapt resource value: 0x7f0a0005
			public const int config_tooltipAnimTime = 2131361797;

			// aapt resource value: 0x7f0a0006
			public const int design_snackbar_text_max_lines = 2131361798;

			// aapt resource value: 0x7f0a0007
			public const int google_play_services_version = 2131361799;

			// aapt resource value: 0x7f0a0008
			public const int hide_password_duration = 2131361800;

			// aapt resource value: 0x7f0a0009
			public const int show_password_duration = 2131361801;

			// aapt resource value: 0x7f0a000a
			public const int status_bar_notification_info_maxnum = 2131361802;

			/// <summary>
			/// As with Id, this runs only when a non-constant static member is first touched. The
			/// const fields below are copied into calling code when it compiles, so changing a
			/// value here needs a rebuild of that code too.
			/// </summary>
			static Integer()
			{
				// Runs inside type initialisation. If it throws, the runtime wraps the error in a
				// TypeInitializationException on every later use of the type.
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			/// <summary>
			/// Prevents instances; the class is only a namespace for int constants.
			/// </summary>
			private Integer() { }
		}

		/// <summary>
		/// Layout ids use type byte 0x0b, so they start at 0x7f0b0000 = 2131427328. The low 16 bits
		/// are the entry index. Example: AcquistoLayout is 0x7f0b001b = 2131427328 + 27 =
		/// 2131427355. The fields are listed by name without regard to case, which is not always
		/// index order. FiltriActivityLayout (0x77) appears before filtri_exandable_item_body
		/// (0x75), so never infer an id from a field's position.
		/// </summary>
		public class Layout
		{
			// aapt resource value: 0x7f0b0000
			public const int abc_action_bar_title_item = 2131427328;

			// aapt resource value: 0x7f0b0001
			public const int abc_action_bar_up_container = 2131427329;

			// aapt resource value: 0x7f0b0002
			public const int abc_action_bar_view_list_nav_layout = 2131427330;

			// aapt resource value: 0x7f0b0003
			public const int abc_action_menu_item_layout = 2131427331;

			// aapt resource value: 0x7f0b0004
			public const int abc_action_menu_layout = 2131427332;

			// aapt resource value: 0x7f0b0005
			public const int abc_action_mode_bar = 2131427333;

			// aapt resource value: 0x7f0b0006
			public const int abc_action_mode_close_item_material = 2131427334;

			// aapt resource value: 0x7f0b0007
			public const int abc_activity_chooser_view = 2131427335;

			// aapt resource value: 0x7f0b0008
			public const int abc_activity_chooser_view_list_item = 2131427336;

			// aapt resource value: 0x7f0b0009
			public const int abc_alert_dialog_button_bar_material = 2131427337;

			// aapt resource value: 0x7f0b000a
			public const int abc_alert_dialog_material = 2131427338;

			// aapt resource value: 0x7f0b000b
			public const int abc_alert_dialog_title_material = 2131427339;

			// aapt resource value: 0x7f0b000c
			public const int abc_dialog_title_material = 2131427340;

			// aapt resource value: 0x7f0b000d
			public const int abc_expanded_menu_layout = 2131427341;

			// aapt resource value: 0x7f0b000e
			public const int abc_list_menu_item_checkbox = 2131427342;

			// aapt resource value: 0x7f0b000f
			public const int abc_list_menu_item_icon = 2131427343;

			// aapt resource value: 0x7f0b0010
			public const int abc_list_menu_item_layout = 2131427344;

			// aapt resource value: 0x7f0b0011
			public const int abc_list_menu_item_radio = 2131427345;

			// aapt resource value: 0x7f0b0012
			public const int abc_popup_menu_header_item_layout = 2131427346;

			// aapt resource value: 0x7f0b0013
			public const int abc_popup_menu_item_layout = 2131427347;

			// aapt resource value: 0x7f0b0014
			public const int abc_screen_content_include = 2131427348;

			// aapt resource value: 0x7f0b0015
			public const int abc_screen_simple = 2131427349;

			// aapt resource value: 0x7f0b0016
			public const int abc_screen_simple_overlay_action_mode = 2131427350;

			// aapt resource value: 0x7f0b0017
			public const int abc_screen_toolbar = 2131427351;

			// aapt resource value: 0x7f0b0018
			public const int abc_search_dropdown_item_icons_2line = 2131427352;

			// aapt resource value: 0x7f0b0019
			public const int abc_search_view = 2131427353;

			// aapt resource value: 0x7f0b001a
			public const int abc_select_dialog_material = 2131427354;

			// aapt resource value: 0x7f0b001b
			public const int AcquistoLayout = 2131427355;

			// aapt resource value: 0x7f0b001c
			public const int AggiornamentoLayout = 2131427356;

			// aapt resource value: 0x7f0b001d
			public const int AggiungiIncaricatoLayout = 2131427357;

			// aapt resource value: 0x7f0b001e
			public const int ArticoliFragment = 2131427358;

			// aapt resource value: 0x7f0b001f
			public const int ArticoliFragmentLayout = 2131427359;

			// aapt resource value: 0x7f0b0020
			public const int ArticoliItemHeaderSelfOrderLayout = 2131427360;

			// aapt resource value: 0x7f0b0021
			public const int ArticoliItemSelfOrderLayout = 2131427361;

			// aapt resource value: 0x7f0b0022
			public const int ArticoloCellLayout = 2131427362;

			// aapt resource value: 0x7f0b0023
			public const int ArticoloCellLayout2 = 2131427363;

			// aapt resource value: 0x7f0b0024
			public const int ArticoloCellLayout3 = 2131427364;

			// aapt resource value: 0x7f0b0025
			public const int ArticoloCellLayoutAbbigliamento = 2131427365;

			// aapt resource value: 0x7f0b0026
			public const int ArticoloCellLayoutAcquisti = 2131427366;

			// aapt resource value: 0x7f0b0027
			public const int ArticoloCellLayoutPrenotazione = 2131427367;

			// aapt resource value: 0x7f0b0028
			public const int ArticoloCellPrenotazioneDettaglio = 2131427368;

			// aapt resource value: 0x7f0b0029
			public const int ArticoloCellPromozioneDettaglio = 2131427369;

			// aapt resource value: 0x7f0b002a
			public const int ArticoloDeliveryCellLayout = 2131427370;

			// aapt resource value: 0x7f0b002b
			public const int ArticoloShoppyCell1Layout = 2131427371;

			// aapt resource value: 0x7f0b002c
			public const int ArticoloShoppyCell2Layout = 2131427372;

			// aapt resource value: 0x7f0b002d
			public const int AttributoOrizzontaleAbbigliamentoItemCell = 2131427373;

			// aapt resource value: 0x7f0b002e
			public const int AttributoVerticaleAbbigliamentoItemCell = 2131427374;

			// aapt resource value: 0x7f0b002f
			public const int BookingItemLayout = 2131427375;

			// aapt resource value: 0x7f0b0030
			public const int BookingLayout = 2131427376;

			// aapt resource value: 0x7f0b0031
			public const int BookingSelezionatiItemCell = 2131427377;

			// aapt resource value: 0x7f0b0032
			public const int CaratteristicaLayout = 2131427378;

			// aapt resource value: 0x7f0b0033
			public const int CaratteristicaPromoLayout = 2131427379;

			// aapt resource value: 0x7f0b0034
			public const int CaratteristicaTextComeSubLayout = 2131427380;

			// aapt resource value: 0x7f0b0035
			public const int CashBackCell = 2131427381;

			// aapt resource value: 0x7f0b0036
			public const int CashbackItemCell = 2131427382;

			// aapt resource value: 0x7f0b0037
			public const int CashBackList = 2131427383;

			// aapt resource value: 0x7f0b0038
			public const int CategorieCell = 2131427384;

			// aapt resource value: 0x7f0b0039
			public const int CategorieFragment = 2131427385;

			// aapt resource value: 0x7f0b003a
			public const int contentarticolo = 2131427386;

			// aapt resource value: 0x7f0b003b
			public const int contentarticoloConImmagine = 2131427387;

			// aapt resource value: 0x7f0b003c
			public const int contentdettaglioprodotto = 2131427388;

			// aapt resource value: 0x7f0b003d
			public const int contentDettaglioProdottoAbbigliamentoConImmagine = 2131427389;

			// aapt resource value: 0x7f0b003e
			public const int contentDettaglioProdottoPreferiti = 2131427390;

			// aapt resource value: 0x7f0b003f
			public const int contentDettaglioProdottoPreferitiConImmagine = 2131427391;

			// aapt resource value: 0x7f0b0040
			public const int contentEsercente = 2131427392;

			// aapt resource value: 0x7f0b0041
			public const int contentEsercenteConImmagine = 2131427393;

			// aapt resource value: 0x7f0b0042
			public const int contentGridGallery = 2131427394;

			// aapt resource value: 0x7f0b0043
			public const int ContenutiWebActivityLayout = 2131427395;

			// aapt resource value: 0x7f0b0044
			public const int contenutoWebPage = 2131427396;

			// aapt resource value: 0x7f0b0045
			public const int CorsoItemLayout = 2131427397;

			// aapt resource value: 0x7f0b0046
			public const int DatiFatturazioneActivityLayout = 2131427398;

			// aapt resource value: 0x7f0b0047
			public const int DescrizioneLayout = 2131427399;

			// aapt resource value: 0x7f0b0048
			public const int design_bottom_navigation_item = 2131427400;

			// aapt resource value: 0x7f0b0049
			public const int design_bottom_sheet_dialog = 2131427401;

			// aapt resource value: 0x7f0b004a
			public const int design_layout_snackbar = 2131427402;

			// aapt resource value: 0x7f0b004b
			public const int design_layout_snackbar_include = 2131427403;

			// aapt resource value: 0x7f0b004c
			public const int design_layout_tab_icon = 2131427404;

			// aapt resource value: 0x7f0b004d
			public const int design_layout_tab_text = 2131427405;

			// aapt resource value: 0x7f0b004e
			public const int design_menu_item_action_area = 2131427406;

			// aapt resource value: 0x7f0b004f
			public const int design_navigation_item = 2131427407;

			// aapt resource value: 0x7f0b0050
			public const int design_navigation_item_header = 2131427408;

			// aapt resource value: 0x7f0b0051
			public const int design_navigation_item_separator = 2131427409;

			// aapt resource value: 0x7f0b0052
			public const int design_navigation_item_subheader = 2131427410;

			// aapt resource value: 0x7f0b0053
			public const int design_navigation_menu = 2131427411;

			// aapt resource value: 0x7f0b0054
			public const int design_navigation_menu_item = 2131427412;

			// aapt resource value: 0x7f0b0055
			public const int design_text_input_password_icon = 2131427413;

			// aapt resource value: 0x7f0b0056
			public const int DettaglioArticoloLayout = 2131427414;

			// aapt resource value: 0x7f0b0057
			public const int DettaglioArticoloSenzaCollapsingLayout = 2131427415;

			// aapt resource value: 0x7f0b0058
			public const int DettaglioCashback = 2131427416;

			// aapt resource value: 0x7f0b0059
			public const int DettaglioEsercente = 2131427417;

			// aapt resource value: 0x7f0b005a
			public const int DettaglioEsercenteSenzaCollapsingLayout = 2131427418;

			// aapt resource value: 0x7f0b005b
			public const int DettaglioFotoLayout = 2131427419;

			// aapt resource value: 0x7f0b005c
			public const int DettaglioPrenotazione = 2131427420;

			// aapt resource value: 0x7f0b005d
			public const int DettaglioPrenotazioneFixBotton = 2131427421;

			// aapt resource value: 0x7f0b005e
			public const int DettaglioPrenotazioneNuovoLayout = 2131427422;

			// aapt resource value: 0x7f0b005f
			public const int DettaglioProdottoAbbigliamentoSenzaCollapsingLayout = 2131427423;

			// aapt resource value: 0x7f0b0060
			public const int DettaglioProdottoLayout = 2131427424;

			// aapt resource value: 0x7f0b0061
			public const int DettaglioProdottoSenzaCollapsingLayout = 2131427425;

			// aapt resource value: 0x7f0b0062
			public const int DettaglioPromozioneLayout = 2131427426;

			// aapt resource value: 0x7f0b0063
			public const int DettaglioVendita = 2131427427;

			// aapt resource value: 0x7f0b0064
			public const int dialogInitSelfOrder = 2131427428;

			// aapt resource value: 0x7f0b0065
			public const int dialogNumeroNoteProdotto = 2131427429;

			// aapt resource value: 0x7f0b0066
			public const int dialogPagaSelfOrder = 2131427430;

			// aapt resource value: 0x7f0b0067
			public const int dialogSelezionaAttributoOrizzontaleProdottoAbbigliamento = 2131427431;

			// aapt resource value: 0x7f0b0068
			public const int dialogSelezionaAttributoVerticaleProdottoAbbigliamento = 2131427432;

			// aapt resource value: 0x7f0b0069
			public const int dialogSelezionaParenteVerticale = 2131427433;

			// aapt resource value: 0x7f0b006a
			public const int EditTextDialog = 2131427434;

			// aapt resource value: 0x7f0b006b
			public const int EditTextDialog2 = 2131427435;

			// aapt resource value: 0x7f0b006c
			public const int EsercenteCategorieCell = 2131427436;

			// aapt resource value: 0x7f0b006d
			public const int EsercenteCellLayout = 2131427437;

			// aapt resource value: 0x7f0b006e
			public const int EsercenteCellLayout2 = 2131427438;

			// aapt resource value: 0x7f0b006f
			public const int EsercenteCellLayout3 = 2131427439;

			// aapt resource value: 0x7f0b0070
			public const int EsercenteCellLayoutItem = 2131427440;

			// aapt resource value: 0x7f0b0071
			public const int EsercenteNewCell2Layout = 2131427441;

			// aapt resource value: 0x7f0b0072
			public const int EsercentiFragment = 2131427442;

			// aapt resource value: 0x7f0b0073
			public const int FacebookActivity = 2131427443;

			// aapt resource value: 0x7f0b0074
			public const int FIdelityLayout = 2131427444;

			// aapt resource value: 0x7f0b0077
			public const int FiltriActivityLayout = 2131427447;

			// aapt resource value: 0x7f0b0075
			public const int filtri_exandable_item_body = 2131427445;

			// aapt resource value: 0x7f0b0076
			public const int filtri_exandable_item_header = 2131427446;

			// aapt resource value: 0x7f0b0078
			public const int GenericItem = 2131427448;

			// aapt resource value: 0x7f0b0079
			public const int GenericList = 2131427449;

			// aapt resource value: 0x7f0b007a
			public const int GridGalleryLayout = 2131427450;

			// aapt resource value: 0x7f0b007b
			public const int Header = 2131427451;

			// aapt resource value: 0x7f0b007c
			public const int HeaderConImmagine = 2131427452;

			// aapt resource value: 0x7f0b007d
			public const int HomeConSlideFragment = 2131427453;

			// aapt resource value: 0x7f0b007e
			public const int HomeFragment = 2131427454;

			// aapt resource value: 0x7f0b007f
			public const int HomeItemCell = 2131427455;

			// aapt resource value: 0x7f0b0080
			public const int HomeItemFoodEnjoyCell = 2131427456;

			// aapt resource value: 0x7f0b0081
			public const int HomeWebViewFragment = 2131427457;

			// aapt resource value: 0x7f0b0082
			public const int ImmagineLayout = 2131427458;

			// aapt resource value: 0x7f0b0083
			public const int IncaricatiLayout = 2131427459;

			// aapt resource value: 0x7f0b0084
			public const int IncaricatoCellLayout = 2131427460;

			// aapt resource value: 0x7f0b0085
			public const int InfoMailLayout = 2131427461;

			// aapt resource value: 0x7f0b0086
			public const int InfoPrenotazioneMailLayout = 2131427462;

			// aapt resource value: 0x7f0b0087
			public const int InformativaLayout = 2131427463;

			// aapt resource value: 0x7f0b0088
			public const int IngredienteSelezionatoCell = 2131427464;

			// aapt resource value: 0x7f0b0089
			public const int LayoutProva = 2131427465;

			// aapt resource value: 0x7f0b008a
			public const int LoginLayout = 2131427466;

			// aapt resource value: 0x7f0b008b
			public const int Main = 2131427467;

			// aapt resource value: 0x7f0b008c
			public const int MainConLogo = 2131427468;

			// aapt resource value: 0x7f0b008d
			public const int MainConSearch = 2131427469;

			// aapt resource value: 0x7f0b008e
			public const int MainContent = 2131427470;

			// aapt resource value: 0x7f0b008f
			public const int MainContentConLogo = 2131427471;

			// aapt resource value: 0x7f0b0090
			public const int MainContentConSearch = 2131427472;

			// aapt resource value: 0x7f0b0091
			public const int MapsLayout = 2131427473;

			// aapt resource value: 0x7f0b0092
			public const int ModificaActivity = 2131427474;

			// aapt resource value: 0x7f0b0093
			public const int notification_action = 2131427475;

			// aapt resource value: 0x7f0b0094
			public const int notification_action_tombstone = 2131427476;

			// aapt resource value: 0x7f0b0095
			public const int notification_media_action = 2131427477;

			// aapt resource value: 0x7f0b0096
			public const int notification_media_cancel_action = 2131427478;

			// aapt resource value: 0x7f0b0097
			public const int notification_template_big_media = 2131427479;

			// aapt resource value: 0x7f0b0098
			public const int notification_template_big_media_custom = 2131427480;

			// aapt resource value: 0x7f0b0099
			public const int notification_template_big_media_narrow = 2131427481;

			// aapt resource value: 0x7f0b009a
			public const int notification_template_big_media_narrow_custom = 2131427482;

			// aapt resource value: 0x7f0b009b
			public const int notification_template_custom_big = 2131427483;

			// aapt resource value: 0x7f0b009c
			public const int notification_template_icon_group = 2131427484;

			// aapt resource value: 0x7f0b009d
			public const int notification_template_lines_media = 2131427485;

			// aapt resource value: 0x7f0b009e
			public const int notification_template_media = 2131427486;

			// aapt resource value: 0x7f0b009f
			public const int notification_template_media_custom = 2131427487;

			// aapt resource value: 0x7f0b00a0
			public const int notification_template_part_chronometer = 2131427488;

			// aapt resource value: 0x7f0b00a1
			public const int notification_template_part_time = 2131427489;

			// aapt resource value: 0x7f0b00a2
			public const int PagamentoLayout = 2131427490;

			// aapt resource value: 0x7f0b00a3
			public const int ParentActivity = 2131427491;

			// aapt resource value: 0x7f0b00a4
			public const int ParentItemCell = 2131427492;

			// aapt resource value: 0x7f0b00a5
			public const int ParentList = 2131427493;

			// aapt resource value: 0x7f0b00a6
			public const int ParentListItemCell = 2131427494;

			// aapt resource value: 0x7f0b00a7
			public const int PayPalLayout = 2131427495;

			// aapt resource value: 0x7f0b00a8
			public const int PlannerActivity = 2131427496;

			// aapt resource value: 0x7f0b00a9
			public const int PlannerItemLayout = 2131427497;

			// aapt resource value: 0x7f0b00aa
			public const int PlannerVisualActivity = 2131427498;

			// aapt resource value: 0x7f0b00ab
			public const int PreferitiActivityLayout = 2131427499;

			// aapt resource value: 0x7f0b00ac
			public const int PreferitiCellLayout = 2131427500;

			// aapt resource value: 0x7f0b00ad
			public const int PrenotazioneItemLayout = 2131427501;

			// aapt resource value: 0x7f0b00ae
			public const int PrenotazioneLayout = 2131427502;

			// aapt resource value: 0x7f0b00af
			public const int PrenotazioniFragmentLayout = 2131427503;

			// aapt resource value: 0x7f0b00b0
			public const int PrivacyPolicyLayout = 2131427504;

			// aapt resource value: 0x7f0b00b1
			public const int ProdottiActivityLayout = 2131427505;

			// aapt resource value: 0x7f0b00b2
			public const int ProfiloLayout = 2131427506;

			// aapt resource value: 0x7f0b00b3
			public const int PromozioneItemLayout = 2131427507;

			// aapt resource value: 0x7f0b00b4
			public const int PromozioniFragmentLayout = 2131427508;

			// aapt resource value: 0x7f0b00b5
			public const int RecuperoLayout = 2131427509;

			// aapt resource value: 0x7f0b00b6
			public const int RegistrazioneLayout = 2131427510;

			// aapt resource value: 0x7f0b00b7
			public const int ReviewActivityLayout = 2131427511;

			// aapt resource value: 0x7f0b00b8
			public const int ReviewCellLayout = 2131427512;

			// aapt resource value: 0x7f0b00b9
			public const int RicercaLayout = 2131427513;

			// aapt resource value: 0x7f0b00ba
			public const int ScegliOrariLayout = 2131427514;

			// aapt resource value: 0x7f0b00bb
			public const int SearchBar = 2131427515;

			// aapt resource value: 0x7f0b00bc
			public const int SearchLayout = 2131427516;

			// aapt resource value: 0x7f0b00bd
			public const int select_dialog_item_material = 2131427517;

			// aapt resource value: 0x7f0b00be
			public const int select_dialog_multichoice_material = 2131427518;

			// aapt resource value: 0x7f0b00bf
			public const int select_dialog_singlechoice_material = 2131427519;

			// aapt resource value: 0x7f0b00c0
			public const int SelfOrderActivityLayout = 2131427520;

			// aapt resource value: 0x7f0b00c1
			public const int SelfOrderInfoActivityLayout = 2131427521;

			// aapt resource value: 0x7f0b00c2
			public const int SelfOrderRiepilogoActivityLayout = 2131427522;

			// aapt resource value: 0x7f0b00c3
			public const int SimpleCashBackCell = 2131427523;

			// aapt resource value: 0x7f0b00c4
			public const int SottoToolbarLayout = 2131427524;

			// aapt resource value: 0x7f0b00c5
			public const int SpedizioneLayout = 2131427525;

			// aapt resource value: 0x7f0b00c6
			public const int SplashLayout = 2131427526;

			// aapt resource value: 0x7f0b00c7
			public const int StoricoPrenotazioneLayout = 2131427527;

			// aapt resource value: 0x7f0b00c8
			public const int StoricoPromozioneLayout = 2131427528;

			// aapt resource value: 0x7f0b00c9
			public const int support_simple_spinner_dropdown_item = 2131427529;

			// aapt resource value: 0x7f0b00ca
			public const int Toolbar = 2131427530;

			// aapt resource value: 0x7f0b00cb
			public const int ToolbarConLogo = 2131427531;

			// aapt resource value: 0x7f0b00cc
			public const int ToolbarConRicerca = 2131427532;

			// aapt resource value: 0x7f0b00cd
			public const int ToolbarConRicercaSenzaLogo = 2131427533;

			// aapt resource value: 0x7f0b00ce
			public const int tooltip = 2131427534;

			// aapt resource value: 0x7f0b00cf
			public const int TouchImageViewLayout = 2131427535;

			// aapt resource value: 0x7f0b00d0
			public const int VarianteCell = 2131427536;

			// aapt resource value: 0x7f0b00d6
			public const int VariantiFragmentLayout = 2131427542;

			// aapt resource value: 0x7f0b00d7
			public const int VariantiTabLayout = 2131427543;

			// aapt resource value: 0x7f0b00d1
			public const int varianti_activity_layout = 2131427537;

			// aapt resource value: 0x7f0b00d2
			public const int varianti_exandable_item_body_activity = 2131427538;

			// aapt resource value: 0x7f0b00d3
			public const int varianti_exandable_item_header_activity = 2131427539;

			// aapt resource value: 0x7f0b00d4
			public const int varianti_exandable_list_view_activity = 2131427540;

			// aapt resource value: 0x7f0b00d5
			public const int varianti_expandable_list_view_fragment = 2131427541;

			// aapt resource value: 0x7f0b00d8
			public const int VenditaCellLayout = 2131427544;

			// aapt resource value: 0x7f0b00d9
			public const int VenditeStoricoLayout = 2131427545;

			// aapt resource value: 0x7f0b00da
			public const int WebPageContenutoLayout = 2131427546;

			// aapt resource value: 0x7f0b00db
			public const int wizard1_fragment = 2131427547;

			// aapt resource value: 0x7f0b00dc
			public const int wizard2_fragment = 2131427548;

			// aapt resource value: 0x7f0b00dd
			public const int wizard3_fragment = 2131427549;

			// aapt resource value: 0x7f0b00de
			public const int wizard4_fragment = 2131427550;

			// aapt resource value: 0x7f0b00df
			public const int wizard_activity = 2131427551;

			// aapt resource value: 0x7f0b00e0
			public const int wizard_fragment = 2131427552;

			// aapt resource value: 0x7f0b00e1
			public const int zxingscanneractivitylayout = 2131427553;

			// aapt resource value: 0x7f0b00e2
			public const int zxingscannerfragmentlayout = 2131427554;

			/// <summary>
			/// Same pattern as the other resource classes. Code that switches on these values can
			/// use them as case labels only because they are const.
			/// </summary>
			static Layout()
			{
				// Because the fields are const, anything done at type initialisation cannot change
				// the numbers already compiled into callers.
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			/// <summary>
			/// Blocks instantiation; the class holds only constants.
			/// </summary>
			private Layout() { }
		}

		/// <summary>
		/// Menu ids use type byte 0x0c: 0x7f0c0000 = 2131492864. StoricoPrenotazioniMenu, the
		/// seventeenth entry, is 0x7f0c0010 = 2131492864 + 16 = 2131492880. Every value must stay
		/// unique across all resource classes, which the differing type byte ensures.
		/// </summary>
		public class Menu
		{
			// aapt resource value: 0x7f0c0000
			public const int AcquistoMenu = 2131492864;

			// aapt resource value: 0x7f0c0001
			public const int CarelloMenu = 2131492865;

			// aapt resource value: 0x7f0c0002
			public const int EsercenteMenu = 2131492866;

			// aapt resource value: 0x7f0c0003
			public const int FiltraMenu = 2131492867;

			// aapt resource value: 0x7f0c0004
			public const int FiltraPromozioni = 2131492868;

			// aapt resource value: 0x7f0c0005
			public const int FiltriMenu = 2131492869;

			// aapt resource value: 0x7f0c0006
			public const int MainMenu = 2131492870;

			// aapt resource value: 0x7f0c0007
			public const int ModificaMenu = 2131492871;

			// aapt resource value: 0x7f0c0008
			public const int PagamentoMenu = 2131492872;

			// aapt resource value: 0x7f0c0009
			public const int ParentMenu = 2131492873;

			// aapt resource value: 0x7f0c000a
			public const int PrenotazioneMenu = 2131492874;

			// aapt resource value: 0x7f0c000b
			public const int ProdottoMenu = 2131492875;

			// aapt resource value: 0x7f0c000c
			public const int RegistrazioneMenu = 2131492876;

			// aapt resource value: 0x7f0c000d
			public const int SelfOrderMenu = 2131492877;

			// aapt resource value: 0x7f0c000e
			public const int SelfOrderRiepilogoMenu = 2131492878;

			// aapt resource value: 0x7f0c000f
			public const int SpedizioneMenu = 2131492879;

			// aapt resource value: 0x7f0c0010
			public const int StoricoPrenotazioniMenu = 2131492880;

			/// <summary>
			/// Runs once, on first non-constant static access, and never on a read of a const.
			/// </summary>
			static Menu()
			{
				// Same runtime call as in the sibling classes. It takes no type-specific
				// arguments, so the order in which the classes initialise does not matter here.
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			/// <summary>
			/// No instances; constants only.
			/// </summary>
			private Menu() { }
		}

		/// <summary>
		/// Mipmap type byte is 0x0d, so the only entry, ic_launcher at index 0, is 0x7f0d0000 =
		/// 2130706432 + 851968 = 2131558400.
		/// </summary>
		public class Mipmap
		{
			// aapt resource value: 0x7f0d0000
			public const int ic_launcher = 2131558400;

			/// <summary>
			/// Static constructor kept for consistency with the other resource classes. It does not
			/// run when ic_launcher is read, since that read is inlined.
			/// </summary>
			static Mipmap()
			{
				// Runs during type initialisation; a failure here would make the type unusable for
				// the rest of the process.
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			/// <summary>
			/// Prevents instantiation.
			/// </summary>
			private Mipmap() { }
		}

		/// <summary>
		/// String ids use type byte 0x0e, starting at 0x7f0e0000 = 2131623936. The last entry,
		/// status_bar_notification_info_overflow, is index 0x48 (72), giving 2131623936 + 72 =
		/// 2131624008. These are ids, not the texts: the strings themselves are resolved at run
		/// time through the Android Resources API, so the shown values reveal nothing of their
		/// content. The name String hides System.String inside Resource, so code nested here must
		/// write System.String or string for the CLR type.
		/// </summary>
		public class String
		{
			// aapt resource value: 0x7f0e0000
			public const int abc_action_bar_home_description = 2131623936;

			// aapt resource value: 0x7f0e0001
			public const int abc_action_bar_home_description_format = 2131623937;

			// aapt resource value: 0x7f0e0002
			public const int abc_action_bar_home_subtitle_description_format = 2131623938;

			// aapt resource value: 0x7f0e0003
			public const int abc_action_bar_up_description = 2131623939;

			// aapt resource value: 0x7f0e0004
			public const int abc_action_menu_overflow_description = 2131623940;

			// aapt resource value: 0x7f0e0005
			public const int abc_action_mode_done = 2131623941;

			// aapt resource value: 0x7f0e0006
			public const int abc_activity_chooser_view_see_all = 2131623942;

			// aapt resource value: 0x7f0e0007
			public const int abc_activitychooserview_choose_application = 2131623943;

			// aapt resource value: 0x7f0e0008
			public const int abc_capital_off = 2131623944;

			// aapt resource value: 0x7f0e0009
			public const int abc_capital_on = 2131623945;

			// aapt resource value: 0x7f0e000a
			public const int abc_font_family_body_1_material = 2131623946;

			// aapt resource value: 0x7f0e000b
			public const int abc_font_family_body_2_material = 2131623947;

			// aapt resource value: 0x7f0e000c
			public const int abc_font_family_button_material = 2131623948;

			// aapt resource value: 0x7f0e000d
			public const int abc_font_family_caption_material = 2131623949;

			// aapt resource value: 0x7f0e000e
			public const int abc_font_family_display_1_material = 2131623950;

			// aapt resource value: 0x7f0e000f
			public const int abc_font_family_display_2_material = 2131623951;

			// aapt resource value: 0x7f0e0010
			public const int abc_font_family_display_3_material = 2131623952;

			// aapt resource value: 0x7f0e0011
			public const int abc_font_family_display_4_material = 2131623953;

			// aapt resource value: 0x7f0e0012
			public const int abc_font_family_headline_material = 2131623954;

			// aapt resource value: 0x7f0e0013
			public const int abc_font_family_menu_material = 2131623955;

			// aapt resource value: 0x7f0e0014
			public const int abc_font_family_subhead_material = 2131623956;

			// aapt resource value: 0x7f0e0015
			public const int abc_font_family_title_material = 2131623957;

			// aapt resource value: 0x7f0e0016
			public const int abc_search_hint = 2131623958;

			// aapt resource value: 0x7f0e0017
			public const int abc_searchview_description_clear = 2131623959;

			// aapt resource value: 0x7f0e0018
			public const int abc_searchview_description_query = 2131623960;

			// aapt resource value: 0x7f0e0019
			public const int abc_searchview_description_search = 2131623961;

			// aapt resource value: 0x7f0e001a
			public const int abc_searchview_description_submit = 2131623962;

			// aapt resource value: 0x7f0e001b
			public const int abc_searchview_description_voice = 2131623963;

			// aapt resource value: 0x7f0e001c
			public const int abc_shareactionprovider_share_with = 2131623964;

			// aapt resource value: 0x7f0e001d
			public const int abc_shareactionprovider_share_with_application = 2131623965;

			// aapt resource value: 0x7f0e001e
			public const int abc_toolbar_collapse_description = 2131623966;

			// aapt resource value: 0x7f0e001f
			public const int appbar_scrolling_view_behavior = 2131623967;

			// aapt resource value: 0x7f0e0020
			public const int bottom_sheet_behavior = 2131623968;

			// aapt resource value: 0x7f0e0021
			public const int calendar = 2131623969;

			// aapt resource value: 0x7f0e0022
			public const int character_counter_pattern = 2131623970;

			// aapt resource value: 0x7f0e0023
			public const int com_crashlytics_android_build_id = 2131623971;

			// aapt resource value: 0x7f0e0024
			public const int common_google_play_services_enable_button = 2131623972;

			// aapt resource value: 0x7f0e0025
			public const int common_google_play_services_enable_text = 2131623973;

			// aapt resource value: 0x7f0e0026
			public const int common_google_play_services_enable_title = 2131623974;

			// aapt resource value: 0x7f0e0027
			public const int common_google_play_services_install_button = 2131623975;

			// aapt resource value: 0x7f0e0028
			public const int common_google_play_services_install_text = 2131623976;

			// aapt resource value: 0x7f0e0029
			public const int common_google_play_services_install_title = 2131623977;

			// aapt resource value: 0x7f0e002a
			public const int common_google_play_services_notification_ticker = 2131623978;

			// aapt resource value: 0x7f0e002b
			public const int common_google_play_services_unknown_issue = 2131623979;

			// aapt resource value: 0x7f0e002c
			public const int common_google_play_services_unsupported_text = 2131623980;

			// aapt resource value: 0x7f0e002d
			public const int common_google_play_services_update_button = 2131623981;

			// aapt resource value: 0x7f0e002e
			public const int common_google_play_services_update_text = 2131623982;

			// aapt resource value: 0x7f0e002f
			public const int common_google_play_services_update_title = 2131623983;

			// aapt resource value: 0x7f0e0030
			public const int common_google_play_services_updating_text = 2131623984;

			// aapt resource value: 0x7f0e0031
			public const int common_google_play_services_wear_update_text = 2131623985;

			// aapt resource value: 0x7f0e0032
			public const int common_open_on_phone = 2131623986;

			// aapt resource value: 0x7f0e0033
			public const int common_signin_button_text = 2131623987;

			// aapt resource value: 0x7f0e0034
			public const int common_signin_button_text_long = 2131623988;

			// aapt resource value: 0x7f0e0035
			public const int default_web_client_id = 2131623989;

			// aapt resource value: 0x7f0e0036
			public const int fcm_fallback_notification_channel_label = 2131623990;

			// aapt resource value: 0x7f0e0037
			public const int gcm_defaultSenderId = 2131623991;

			// aapt resource value: 0x7f0e0038
			public const int google_api_key = 2131623992;

			// aapt resource value: 0x7f0e0039
			public const int google_app_id = 2131623993;

			// aapt resource value: 0x7f0e003a
			public const int google_crash_reporting_api_key = 2131623994;

			// aapt resource value: 0x7f0e003b
			public const int google_maps_key = 2131623995;

			// aapt resource value: 0x7f0e003c
			public const int google_storage_bucket = 2131623996;

			// aapt resource value: 0x7f0e003d
			public const int library_name = 2131623997;

			// aapt resource value: 0x7f0e003e
			public const int navigation_drawer_close = 2131623998;

			// aapt resource value: 0x7f0e003f
			public const int navigation_drawer_open = 2131623999;

			// aapt resource value: 0x7f0e0040
			public const int next = 2131624000;

			// aapt resource value: 0x7f0e0041
			public const int password_toggle_content_description = 2131624001;

			// aapt resource value: 0x7f0e0042
			public const int path_password_eye = 2131624002;

			// aapt resource value: 0x7f0e0043
			public const int path_password_eye_mask_strike_through = 2131624003;

			// aapt resource value: 0x7f0e0044
			public const int path_password_eye_mask_visible = 2131624004;

			// aapt resource value: 0x7f0e0045
			public const int path_password_strike_through = 2131624005;

			// aapt resource value: 0x7f0e0046
			public const int previous = 2131624006;

			// aapt resource value: 0x7f0e0047
			public const int search_menu_title = 2131624007;

			// aapt resource value: 0x7f0e0048
			public const int status_bar_notification_info_overflow = 2131624008;

			/// <summary>
			/// As with the other classes, this constructor is not reached by reads of the const ids
			/// below.
			/// </summary>
			static String()
			{
				// Type-initialisation call shared by every resource class. If it throws, each
				// later use of Resource.String fails with TypeInitializationException.
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			/// <summary>
			/// Private constructor; the class is a container for constants only.
			/// </summary>
			private String() { }
		}
	}
}

#pragma warning restore 1591
