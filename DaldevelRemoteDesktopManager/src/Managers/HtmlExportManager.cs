/*
 * Turns connection entries and clipboard settings into HTML by filling Handlebars templates with
 * view models. Export and Sealed both call PrepareTemplates first. On the first call it builds one
 * shared Handlebars context and a dictionary of compiled templates. On every call it registers the
 * CSS, font and script partials again for the given parameters. Export then builds an
 * OverviewModel through GenerateEntryModel, which fills each entry from the general, connection,
 * custom field, additional info, asset and sub-connection row builders. The InsertRowPartial
 * helper renders each row with the template picked by its runtime type. The clipboard diagnostic
 * and data grid exports create a fresh context on each call instead.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Daldevel.Compression;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.Entities;
using Daldevel.RemoteDesktopManager.Business.Options;
using Daldevel.RemoteDesktopManager.Business.Results;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.Resources;
using Daldevel.Utils;
using Newtonsoft.Json;
using HandlebarsDotNet;
using Handlebars = HandlebarsDotNet.Handlebars;
using Daldevel.Drawing;

namespace Daldevel.RemoteDesktopManager.Managers
{
	public static partial class HtmlExportManager
	{
		// Private member(s)

		private static IHandlebars handlebarOverviewContext = null;
		/// <summary>
		/// Compiled templates keyed by "Template", "Sealed", "Row", "RowHref", "RowKeyword",
		/// "RowPassword", "RowSpace", "RowTable" and "RowAudit". Each is compiled in
		/// handlebarOverviewContext. The InsertRowPartial helper captures this dictionary.
		/// PrepareTemplates rebuilds both this dictionary and the context whenever the dictionary
		/// is null or empty.
		/// </summary>
		private static Dictionary<string, HandlebarsTemplate<object, object>> registeredTemplates = null;

		/// <summary>
		/// Evaluated on each read, so it follows the palette's current Gray50 colour rather than
		/// caching it.
		/// </summary>
		public static Color ActionButtonColor => ImagePaletteManager.GetPaletteColorAsColor(ImagePaletteType.Gray50);

		// Private member method(s)

		private static void AddOverviewItemNonEmpty(List<OverviewRow> result, string className, string label, string value)
		{
			// Only null or empty values are skipped, so a whitespace-only value still produces a
			// row here, unlike the IsNullOrWhiteSpace filters used by the section builders.
			if (string.IsNullOrEmpty(value)) return;
			result.Add(new OverviewRow()
			{
				ClassName = className,
				Label = label,
				Value = value
			});
		}
		/// <summary>
		/// Resolves ContactLinkID to the linked entry through the current data source engine and
		/// formats that entry's contact name. Returns an empty string when the connection is null
		/// or no entry matches.
		/// </summary>
		private static string FormatContactLink(Connection connection)
		{
			if (connection == null) return string.Empty;
			var contact = EngineCurrencyManager.DataSourceEngine.FindConnection(connection.MetaInformation.ContactLinkID);
			if (contact == null) return string.Empty;
			return ContactTypeManager.FormatContactName(contact);
		}

		/// <summary>
		/// Hands TeamLinkID straight to ContactTypeManager.FormatContactName instead of looking up
		/// an entry first, so any resolution of the ID happens inside that overload.
		/// </summary>
		private static string FormatTeamLink(Connection connection)
		{
			if (connection == null) return string.Empty;
			return ContactTypeManager.FormatContactName(connection.MetaInformation.TeamLinkID);
		}

		/// <summary>
		/// Generate an exported clipboard diagnostic with the given parameters.
		/// </summary>
		/// <param name="clipboardDelay">Delay after paste with clipboard management active.</param>
		/// <param name="clipboardCopyMethod">Current copy method used.</param>
		/// <param name="credentialCopyOption">Current copy option used.</param>
		/// <param name="blacklisted">An array of currently blacklisted requesters.</param>
		/// <param name="whitelisted">An array of currently whitelisted requesters.</param>
		/// <param name="blacklists">An array of patterns used to blacklist a clipboard requester.</param>
		/// <param name="delays">An array of patterns used to delay a paste on clipboard requester using clipboard management.</param>
		public static byte[] CreateClipboardDiagnosticReport(int clipboardDelay, ClipboardCopyMethod clipboardCopyMethod, CredentialCopyOptionMode credentialCopyOption, ClipboardRequesterInformation[] blacklisted, ClipboardRequesterInformation[] whitelisted, ClipboardBlacklistConfiguration[] blacklists, ClipboardDelayConfiguration[] delays)
		{
			// Both cultures are captured before switching so the finally block can put them back
			// even when template compilation or rendering throws.
			var oldCurrentCulture = Thread.CurrentThread.CurrentCulture;
			var oldCurrentUICulture = Thread.CurrentThread.CurrentUICulture;
			try
			{
				// Forcing en-US on both cultures makes the resource labels, enum texts and number
				// strings in this report come out in en-US regardless of the user's settings.
				Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

				// The builder holds only one AppendLine of the rendered template, so the returned
				// text ends with a line break.
				StringBuilder builder = new StringBuilder();

				// The dark theme selects the black stylesheet resource; every other theme uses the
				// default stylesheet.
				var css = ThemeManager.Theme == WindowsUITheme.RdmDark ? "Daldevel.RemoteDesktopManager.Resources.CSS.black.ExportHtmlStyleBlack.css" : "Daldevel.RemoteDesktopManager.Resources.CSS.ExportHtmlStyle.css";

				// Anonymous model whose property names must match the ClipboardDiagnostic.hbs
				// fields. A negative clipboardDelay means disabled and is shown with its
				// magnitude: -30 renders as the lblDisabled text followed by "(30)", while 30
				// renders as "30". Each collection becomes an array of strings per row, and
				// booleans interpolate as "True" or "False". Select throws on a null source, so
				// all four arrays must be non-null.
				var clipboardSettingsModel = new
				{
					Config = new[]
					{
						new[] { UIResources.lblClearClipboardDelay, clipboardDelay < 0 ? $"{UIResources.lblDisabled} ({Math.Abs(clipboardDelay)})" : clipboardDelay.ToString()},
						new[] { UIResources.lblClipboardCopyMethod, LocalizationManager.GetEnumText(clipboardCopyMethod) },
						new[] { UIResources.lblCredentialCopyOptions, LocalizationManager.GetEnumText(credentialCopyOption) },
					},
					Delay = delays.Select(delay => new[] { $"{delay.Enabled}", delay.Description, delay.ProcessNameDisplay, delay.CommandLineDisplay, $"{delay.DelayInMilliseconds}" }),
					Blacklist = blacklists.Select(bl => new[] { $"{bl.Enabled}", bl.Description, bl.ProcessNameDisplay, bl.CommandLineDisplay }),
					Whitelist = whitelisted.Select(wl => new[] { $"{wl.Id}", wl.Name, wl.Description, wl.CommandLine, $"{wl.Requester}", $"{wl.PrivateFormatViolation}" }),
					Blacklisted = blacklisted.Select(bl => new[] { $"{bl.Id}", bl.Name, bl.Description, bl.CommandLine, $"{bl.Requester}", $"{bl.PrivateFormatViolation}" }),
				};

				// A private context per call keeps these cssText, fontText and image registrations
				// out of the shared overview context.
				var hbContext = Handlebars.Create();
				HtmlAssetManager.RegisterExternalCss(hbContext, "cssText", HtmlAssetManager.GetAssetHtmlCss(css));
				HtmlAssetManager.RegisterExternalFont(hbContext, "fontText", HtmlAssetManager.GetOpenSansCssFont());
				
				// The "image" partial receives raw SVG markup, so the template can inline the
				// clipboard icon without a separate file.
				hbContext.RegisterTemplate("image", ImageResources.GetSvgRaw(SvgNames.Clipboard, ImagePaletteType.ImageBaguette));
				var templateResult = hbContext.Compile(ReportManager.GetResourceContent("Daldevel.RemoteDesktopManager.Resources.Reports.ClipboardDiagnostic.hbs"));
				builder.AppendLine(templateResult(clipboardSettingsModel));
				// The rendered HTML is converted to bytes through the ToBytes string extension,
				// which decides the encoding.
				return builder.ToString().ToBytes();
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = oldCurrentCulture;
				Thread.CurrentThread.CurrentUICulture = oldCurrentUICulture;
			}
		}

		/// <summary>
		/// PrepareTemplates must run before the lookup below, because it creates
		/// registeredTemplates and registers the theme CSS and the password script for these
		/// parameters.
		/// </summary>
		public static string Export(List<Connection> connections, string title, HtmlExportParameters parameters)
		{
			PrepareTemplates(parameters);
			OverviewModel model = GenerateEntryModel(connections, title, parameters);
			return registeredTemplates["Template"](model);
		}

		/// <summary>
		/// The chest image is deployed into the "Images" asset folder before its markup is
		/// requested, so the relative path below can resolve.
		/// </summary>
		public static string Sealed(Connection connection, HtmlExportParameters parameters)
		{
			HtmlAssetManager.DeployAsset("Daldevel.RemoteDesktopManager.Resources.Images.SealedChest.png", "Images");
			var imageHtml = HtmlAssetManager.GetAssetHtmlImage("Images/SealedChest.png", true, null, "150em");
			// Property names here are the placeholders the SealedEntry.hbs template reads.
			// IsOffline lets the template show the offline notice instead of the unseal action.
			var model = new
			{
				IsOffline = OfflineManager.IsOffline,
				ThisIsASealedEntry = MsgResources.ThisIsASealedEntry,
				UnsealingThisEntryWillNotifyTheAdministrators = MsgResources.UnsealingThisEntryWillNotifyTheAdministrators,
				SealedEntriesCannotBeAccessedInOfflineMode = MsgResources.SealedEntriesCannotBeAccessedInOfflineMode,
				lblUnsealEntry = UIResources.lblUnsealEntry,
				Chest = imageHtml,
			};
			// Runs after the model is built but before rendering, so the shared context's CSS,
			// font and script partials reflect these parameters.
			PrepareTemplates(parameters);
			return registeredTemplates["Sealed"](model);
		}

		/// <summary>
		/// Uses its own context per call with only a cssText partial, picked by theme as in the
		/// clipboard report; no font or script partials are registered here.
		/// </summary>
		public static string ExportDataGridView(DataGridViewTemplateModel model)
		{
			var css = ThemeManager.Theme == WindowsUITheme.RdmDark ? "Daldevel.RemoteDesktopManager.Resources.CSS.black.ExportHtmlStyleBlack.css" : "Daldevel.RemoteDesktopManager.Resources.CSS.ExportHtmlStyle.css";
			var template = ReportManager.GetResourceContent("Daldevel.RemoteDesktopManager.Resources.Reports.DataGridView.hbs");
			IHandlebars hbContext = Handlebars.Create();
			var compiledTemplate = hbContext.Compile(template);
			hbContext.RegisterTemplate("cssText", ReportDescriptor.GetCssText(css, new Guid("{66079BB7-D174-4E0A-895B-CC9025F52975}"), true));
			return compiledTemplate(model);
		}

		/// <summary>
		/// Extract a Base64 string for an image stored in RDM given a specific connection inside it.
		/// </summary>
		/// <param name="connection">The connection to extract Base64 from.</param>
		public static string GetImageFromConnection(Connection connection)
		{
			// Image lookup runs in priority order: a linked image, then the entry's own stored
			// image with an MD5, then a default coloured SVG, then a custom SVG, then the palette
			// SVG, and finally a custom large image. The first non-empty markup wins.
			string iconMarkup = null;

			// A null connection yields null rather than an empty string.
			if (connection == null)
				return null;

			// A linked image returns immediately as a PNG data-URI img tag and skips all SVG
			// handling.
			if (connection.HasLinkedImage)
			{
				return ImageToBase64WithHtmlTag(GetLargeImage(connection));
			}
			// A stored image is used only when its MD5 is present; otherwise the SVG path below
			// runs.
			if (connection.HasImage && !string.IsNullOrEmpty(connection.ImageMD5))
			{
				iconMarkup = ImageToBase64WithHtmlTag(GetLargeImage(connection));
			} 
			else
			{
				var connectionDescriptor = ConnectionTypeManager.GetDescriptor(connection);

				// A default coloured image is drawn as the entry's SVG in the colour derived from
				// its image name. If no colour can be derived, iconMarkup stays null and the
				// custom SVG lookup takes over.
				if (ImageManager.IsDefaultColoredImage(connection))
				{
					var color = ImageManager.GetColorFromImageName(connection.ImageName);
					if (color != null)
					{
						iconMarkup = ImageResources.GetSvgRaw(connection.GetSvgName(), color);
					}
				}

				// it's a custom svg
				if (iconMarkup == null)
				{
					// Custom SVG lookup is attempted with the custom image colour for the image
					// name whenever the coloured lookup produced nothing.
					iconMarkup = ImageResources.GetCustomSvgRaw(connection.GetSvgName(), CustomImageManager.GetCustomImageColorHex(connection.ImageName));
				}

				// Any non-empty SVG markup found so far is returned as-is, without wrapping it in
				// an img tag.
				if (!string.IsNullOrEmpty(iconMarkup))
				{
					return iconMarkup;
				}

				// This palette fallback runs only when iconMarkup is still null at this point. It
				// uses the type descriptor's palette, or Palette1 when there is no descriptor.
				if (iconMarkup == null)
				{
					iconMarkup = ImageResources.GetSvgRaw(connection.GetSvgName(), connectionDescriptor?.ImagePaletteType ?? ImagePaletteType.Palette1);
				}

				// As a last resort, a custom large bitmap for the image name is loaded and
				// embedded as PNG. When that is also missing, the null or empty markup found so
				// far is returned.
				if (string.IsNullOrEmpty(iconMarkup))
				{
					var largeCustomImage = CustomImageManager.LoadCustomLargeImage(connection.ImageName);
					if (largeCustomImage != null)
					{
						iconMarkup = ImageToBase64WithHtmlTag(largeCustomImage);
					}
				}
			}

			return iconMarkup;
		}

		/// <summary>
		/// Retrieves the start of a Markup container to hold data.
		/// </summary>
		/// <param name="htmlStyleName">The container's classname.</param>
		public static string GetItemContentStart(string htmlStyleName)
		{
			// Only the opening tag is produced; callers must close it, for example with
			// WriteItemContentEnd. The style name is inserted unencoded: "Notes" gives <div
			// class="data-section-container Notes">.
			return $"<div class=\"data-section-container {htmlStyleName}\">";
		}

		/// <summary>
		/// Generates a formatted Markup row for key-value pairs.
		/// </summary>
		/// <param name="label">The key.</param>
		/// <param name="value">The value.</param>
		/// <param name="icon">The optional icon markup.</param>
		/// <param name="action">The optional action markup.</param>
		public static string GetRow(string label, string value, string icon = "", string action = "")
		{
			// Icon, label, value and action are appended unencoded, so callers pass ready markup
			// such as GetRowLabel output. A null value or action simply appends nothing, which is
			// how GetRowTable builds its label-only "no data" row.
			StringBuilder result = new StringBuilder();

			result
				.AppendLine("<div class=\"data-section\">")
				.Append(icon)
				.AppendLine("   <div class=\"data-section--label-holder\">")
				.Append(label)
				.Append(value)
				.AppendLine("    </div>")
				.Append(action)
				.AppendLine("</div>");

			return result.ToString();
		}

		/// <summary>
		///  Formats a row label Markup.
		/// </summary>
		/// <param name="label">The value string.</param>
		/// <param name="className">Optional additional classname to apply.</param>
		/// <param name="title">Optional span title.</param>
		public static string GetRowLabel(string label, string className = "", string title = "")
		{
			// Label text and title are HTML-encoded, but className is inserted raw. With the
			// defaults the result carries an empty title attribute and the class is just
			// "data-section--label " with a trailing space.
			return $"<div title=\"{title.HtmlEncode()}\" class=\"data-section--label {className}\"><span>{label.HtmlEncode()}</span></div>";
		}

		/// <summary>
		/// Generates a tabulated Markup with the given data.
		/// </summary>
		/// <param name="cols">Raw value data for the columns.</param>
		/// <param name="rows">Raw value data for the rows.</param>
		/// <param name="showWhenNoData">An indicator to display a narrative or the table when no data is available.</param>
		/// <returns>A string containing the Markup.</returns>
		public static string GetRowTable(string[] cols, string[][] rows, bool showWhenNoData = false)
		{
			// With no rows, the result is either a single "no data" row or an empty string,
			// depending on showWhenNoData. In that case cols is never touched, so it may be null
			// only then.
			if (rows == null || !rows.Any())
			{
				if (showWhenNoData)
					return GetRow(GetRowLabel(UIResources.lblNoDataToDisplay), null);
				else
					return string.Empty;
			}

			StringBuilder table = new StringBuilder();

			// Headers and cells are inserted without encoding, and every cell gets the same value
			// and preserveBreaks classes. For example, cols ["Name","Value"] with rows [["A","1"]]
			// gives one header row of two th cells and one body row of two td cells. Items are
			// joined with CRLF line breaks.
			table.Append("<div class=\"table-holder\">")
				.Append("<table class=\"data-section\">")
					.Append("<thead><tr>")
					.Append(string.Join("\r\n", cols.Select(col => "<th>" + col + "</th>")))
					.Append("</tr></thead>")
					.Append("<tbody>")
					.Append(string.Join("\r\n", rows.Select(row =>
						"<tr>" +
						string.Join("\r\n", row.Select(col =>
								$"<td class=\"data-section--value {"preserveBreaks"}\">{col}</td>")
						) + "</tr>")))
				.Append("</tbody>")
				.Append("</table>")
				.Append("</div>");

			return table.ToString();
		}

		/// <summary>
		/// Generates an Html string for a given DateTime.
		/// </summary>
		/// <param name="dateTime">The source DateTime.</param>
		/// <returns>A string with the formatted time.</returns>
		public static string GetRowValueDate(DateTime? dateTime, bool longDateFormat = false)
		{
			// A null date gives an empty string. The longDateFormat flag picks the long format
			// from FormatManager.
			string result;

			if (dateTime == null)
				return string.Empty;

			try
			{
				result = dateTime.Value.ToString(FormatManager.GetDateFormat(longDateFormat));
			}
			catch (Exception ex)
			{
				LogManager.LogDebug(ex);
				result = ex.ToString();
			}

			return result;
		}

		/// <summary>
		/// Gets a relative time string for a given DateTime value.
		/// </summary>
		/// <param name="dateTime">The source DateTime.</param>
		/// <returns>A string with the time compared to UTC Now.</returns>
		public static string GetRowValueDateAgo(DateTime? dateTime)
		{
			// Relative wording and the meaning of the true flag come from
			// FormatManager.ToAgoString; a null date is passed through unchanged.
			return FormatManager.ToAgoString(dateTime, true);
		}

		/// <summary>
		/// Gets Markup image element for a given Image.
		/// </summary>
		/// <param name="image">The Image.</param>
		/// <returns>A string representing the Markup element.</returns>
		public static string ImageToBase64WithHtmlTag(Image image)
		{
			// Always labelled as PNG. When conversion fails, GetImageToBase64 returns an empty
			// string, leaving src as the bare "data:image/png;base64," prefix.
			return "<img src=\"data:image/png;base64," + GetImageToBase64(image) + "\" />";
		}

		/// <summary>
		/// Writes a the ending div tag to generate a Markup section to a StringBuilder
		/// </summary>
		/// <param name="div">The StringBuilder result object.</param>
		public static void WriteItemContentEnd(StringBuilder div)
		{
			// A null builder is ignored through the null-conditional call, so nothing is written.
			div?.Append("</div>");
		}

		/// <summary>
		/// Writes a the starting div tag to generate a Markup section to a StringBuilder.
		/// </summary>
		/// <param name="htmlStyleName">The container's classname.</param>
		/// <param name="div">The StringBuilder result object</param>
		public static void WriteItemContentStart(string htmlStyleName, StringBuilder div)
		{
			// Same null handling as WriteItemContentEnd; the opening markup comes from
			// GetItemContentStart.
			div?.Append(GetItemContentStart(htmlStyleName));
		}

		// Private method(s)

		private static OverviewRow[] GenerateConnectionSectionRows(Connection connection, HtmlExportParameters parameters)
		{
			// Rows come from the connector descriptor matched by type and subtype. A missing
			// descriptor gives an empty array. Rows whose Value is null or empty are dropped, but
			// whitespace-only values are kept.
			List<OverviewRow> result = new List<OverviewRow>();
			var connectDescriptor = ConnectionTypeManager.FindConnector(connection.ConnectionType, connection.ConnectionSubType);
			if (connectDescriptor == null)
			{
				return Array.Empty<OverviewRow>();
			}
			result.AddRange(connectDescriptor.ExportToHtml(connection, parameters).Where(x => !string.IsNullOrEmpty(x.Value)));
			return result.ToArray();
		}

		/// <summary>
		/// Generates the inner content model with the given data.
		/// </summary>
		/// <param name="connections">List of connection whose data will be used to build the model.</param>
		/// <param name="title">Value of the "title" data.</param>
		/// <param name="parameters">HTML export settings.</param>
		/// <returns>The final data format to be used in an overview.</returns>
		private static OverviewModel GenerateEntryModel(List<Connection> connections, string title, HtmlExportParameters parameters)
		{
			// The title becomes the model's FileName. Warnings are computed once, from the first
			// connection only, and apply to the whole export.
			var model = new OverviewModel { FileName = title };
			var firstConnection = connections.FirstOrDefault();
			model.Warnings = GenerateWarnings(firstConnection, parameters);

			List<OverviewEntry> overviewEntrys = new List<OverviewEntry>();
			
			foreach (var oldconnection in connections)
			{
				// Each entry is replaced by the result of ApplyVariables before any row is built,
				// so every section below sees expanded values. The second argument is true only in
				// ExportedForInterfaceRemotely mode.
				var connection = VariableManager.ApplyVariables(false,
					parameters.Mode == HtmlExportMode.ExportedForInterfaceRemotely, oldconnection);

				var entry = new OverviewEntry();
				// Temporary access warnings are gathered only when the feature is supported;
				// otherwise the entry's property is left unset.
				if (TemporaryAccessManager.IsSupported)
				{
					entry.TemporaryAccessWarnings = GetTemporaryAccessWarningMessages(connection);
				}
				entry.Title = connection.GetNameExpanded();
				entry.SubTitle = ConnectionTypeManager.GetTypeName(connection);
				entry.Image = GetImageFromConnection(connection);

				// General rows have dedicated builders for Contact, DataEntry and PAM entries;
				// every other type uses GenerateGeneralSectionRows with the export mode.
				switch (connection.ConnectionType)
				{
					case ConnectionType.Contact:
						entry.GeneralRows = GenerateGeneralContactSectionRows(connection);
						break;
					case ConnectionType.DataEntry:
						entry.GeneralRows = GenerateGeneralDataEntrySectionRows(connection);
						break;
					case ConnectionType.PAM:
						entry.GeneralRows = GenerateGeneralPamSectionRows(connection);
						break;
					default:
						entry.GeneralRows = GenerateGeneralSectionRows(connection, parameters.Mode);
						break;
				}

				// Connection rows have dedicated builders only for DataEntry and PAM entries, so
				// Contact entries fall through to the connector-based rows.
				switch (connection.ConnectionType)
				{
					case ConnectionType.DataEntry:
						entry.ConnectionRows = GenerateDataEntrySectionRows(connection, parameters);
						break;
					case ConnectionType.PAM:
						entry.ConnectionRows = GeneratePamSectionRows(connection, parameters);
						break;
					default:
						entry.ConnectionRows = GenerateConnectionSectionRows(connection, parameters);
						break;
				}

				// GenerateCustomFieldSection returns null when an entry has no custom fields at
				// all, so templates must tolerate a missing table.
				entry.CustomFieldTable = GenerateCustomFieldSection(connection, parameters);
				entry.AdditionalInfoRows = GenerateAdditionalInfoSectionRows(connection, parameters);
				entry.AssetRows = GenerateAsset(connection.MetaInformation);
				entry.SubConnectionOverviews = GenerateSubConnectionSection(connection, parameters);

				overviewEntrys.Add(entry);
			}
			
			model.Entries = overviewEntrys.ToArray();

			return model;
		}

		/// <summary>
		/// The folder row appears only when GroupMain differs from the entry name, which hides it
		/// when the two are equal. The provider row is always added before the final filter runs.
		/// </summary>
		private static OverviewRow[] GenerateGeneralPamSectionRows(Connection connection)
		{
			var result = new List<OverviewRow>();
			if (connection.GroupMain != connection.Name)
			{
				result.Add(new OverviewRow()
				{
					ClassName = "Folder",
					Label = UIResources.lblFolder,
					Value = connection.GroupMain,
				});
			}

			result.Add(new OverviewRow
			{
				ClassName = "Provider",
				Label = UIResources.lblProvider,
				Value = connection.PAM.ProviderName,
			});

			var descriptionRow = GenerateDescriptionRow(connection);
			if (descriptionRow != null) result.Add(descriptionRow);
			// The final filter drops any row whose value is null or whitespace, such as an empty
			// provider name or folder.
			return result.Where(x => !string.IsNullOrWhiteSpace(x.Value)).ToArray();
		}

		private static OverviewRow[] GenerateGeneralSectionRows(Connection connection, HtmlExportMode exportMode)
		{
			var result = new List<OverviewRow>();

			// The same name check as the PAM and contact builders decides whether the folder row
			// is considered at all.
			if (connection.GroupMain != connection.Name)
			{
				var groupMain = connection.GroupMain;
				
				// In remote interface mode, the folder path is variable-expanded against the group
				// entry found for that path. When no group entry matches, the raw path is kept.
				if (exportMode == HtmlExportMode.ExportedForInterfaceRemotely && (!string.IsNullOrWhiteSpace(groupMain)))
				{
					var cachedConnection = EngineCurrencyManager.DataSourceEngine.FindConnectionGroup(groupMain, false);
					if (cachedConnection != null)
					{
						groupMain = VariableManager.ReplaceVariables(groupMain, cachedConnection, 0, true);
					}					
				}

				if (!string.IsNullOrWhiteSpace(groupMain))
				{
					result.Add(new OverviewRow()
					{
						ClassName = "Group",
						Label = UIResources.lblFolder,
						Value = groupMain,
					});
				}
				
			}

			// The vault row names the external repository, after converting RepositoryID to a
			// Guid.
			if (connection.IsExternalRepository)
			{
				result.Add(new OverviewRow()
				{
					ClassName = "Vault",
					Label = UIResources.lblVault,
					Value = RepositoryManager.GetRepositoryName(connection.RepositoryID.ToGuid()),
				});
			}
			
			var descriptionRow = GenerateDescriptionRow(connection);
			if (descriptionRow != null) result.Add(descriptionRow);

			var meta = connection.MetaInformation;
			
			// An expiration is shown only when set and not DateTime.MinValue, so an unset date
			// yields no row instead of a year-one date.
			if (meta.Expiration != null)
			{
				if (meta.Expiration.Value != DateTime.MinValue)
				{
					result.Add(new OverviewRow()
					{
						ClassName = "Expiration",
						Label = UIResources.lblExpirationDate,
						Value = GetRowValueDate(meta.Expiration)
					});
				}
			}

			GenerateKeywords(connection, meta, result);

			// The owner row shows the formatted name of the linked contact and is added only when
			// the link resolves.
			if (!string.IsNullOrEmpty(connection.MetaInformation.ContactLinkID))
			{
				var linkedContact = FormatContactLink(connection);
				if (!string.IsNullOrEmpty(linkedContact))
				{
					result.Add(new OverviewRow()
					{
						ClassName = "Employee",
						Label = $"{UIResources.lblAsset} - {UIResources.lblOwner}",
						Value = linkedContact
					});
				}
			}
			
			if (!string.IsNullOrEmpty(connection.MetaInformation.TeamLinkID))
			{
				var linkedTeam = FormatTeamLink(connection);
				if (!string.IsNullOrEmpty(linkedTeam))
				{
					result.Add(new OverviewRow()
					{
						ClassName = "Team",
						Label = UIResources.lblTeam,
						Value = linkedTeam
					});
				}
			}

			// This contact row is gated on both ContactName and a resolvable ContactLinkID, but it
			// displays ContactName itself.
			if (!string.IsNullOrEmpty(connection.MetaInformation.ContactName))
			{
				var linkedContact = FormatContactLink(connection);
				if (!string.IsNullOrEmpty(linkedContact))
				{
					result.Add(new OverviewRow()
					{
						ClassName = "Employee",
						Label = $"{UIResources.lblAsset} - {UIResources.lblContact}",
						Value = connection.MetaInformation.ContactName
					});
				}
			}

			
			// Rows with blank values are removed here, including a vault row whose repository name
			// came back empty.
			return result.Where(x => !string.IsNullOrWhiteSpace(x.Value)).ToArray();
		}

		/// <summary>
		/// Warnings are added in a fixed order: yellow out-of-sync first, then a blue checked-out
		/// notice naming the first checked-out user, then a yellow lock notice if any checkout is
		/// in the LockDueToFailure state.
		/// </summary>
		private static OverviewWarning[] GeneratePamWarnings(Connection connection)
		{
			var warnings = new List<OverviewWarning>();
			if (PamVaultManager.GetSyncStatus(connection) == PamSyncStatus.OutOfSync)
			{
				warnings.Add(new OverviewWarning(string.Empty ,UIResources.lblOutOfSync, WarningStateColor.Yellow));
			}
			if (!connection.PAM.Checkouts.IsNullOrEmpty())
			{
				var checkedOut = connection.PAM.Checkouts.FirstOrDefault(x => x.Status == PamCheckoutStatus.CheckedOut);
				
				if(checkedOut != null)
				{
					warnings.Add(new OverviewWarning(string.Format(UIResources.lblCheckedOutByX, checkedOut.UserName), UIResources.lblCheckedOut, WarningStateColor.Blue));
				}
				if (connection.PAM.Checkouts.FirstOrDefault(x => x.Status == PamCheckoutStatus.LockDueToFailure) != null)
				{
					warnings.Add(new OverviewWarning(string.Empty, MsgResources.PAMCredentialHasBeenLockedDueInabilityRevokePrivilegedRightsDuringCheckIn, WarningStateColor.Yellow));
				}
			}
			return warnings.ToArray();
		}

		/// <summary>
		/// Conversion errors are logged at debug level and turned into an empty string, so one bad
		/// image never aborts an export.
		/// </summary>
		private static string GetImageToBase64(Image image)
		{
			try
			{
				return image.ImageToBase64();
			}
			catch (Exception ex)
			{
				LogManager.LogDebug(ex);
				return string.Empty;
			}
		}

		/// <summary>
		/// The decryption script is included only when an export password is set. Otherwise the
		/// empty string makes the "script" partial render nothing.
		/// </summary>
		private static string GetJavascript(HtmlExportParameters parameters)
		{
			var result = string.Empty;

			if (!parameters.Password.IsNullOrEmpty())
			{
				var decryptionScript = ManifestManager.GetText("Daldevel.RemoteDesktopManager.Resources.Javascript.jsencryption.js");
				// Each %Name% token in the script is replaced with its localized UI string, so the
				// prompts and error messages the script shows follow the current UI language.
				result = decryptionScript
					.Replace("%PleaseEnterThePassword%", UIResources.lblPleaseEnterThePassword)
					.Replace("%InvalidDecryptionKey%", UIResources.lblInvalidPassword)
					.Replace("%EnterPassword%", UIResources.lblEnterPassword)
					.Replace("%Cancel%", UIResources.lblCancel)
					.Replace("%OK%", UIResources.butOk)
					.Replace("%BadKey%", UIResources.lblBadKey)
					.Replace("%DecryptionErrorMaybeBadCipher%", UIResources.lblDecryptionErrorMaybeBadCipher)
					.Replace("%DecryptionErrorMaybeBadKey%", UIResources.lblDecryptionErrorMaybeBadKey)
					.Replace("%InvalidKeySizeSpecified%", UIResources.lblInvalidKeySizeSpecified)
					;
			}

			return result;
		}

		private static Image GetLargeImage(Connection connection)
		{
			return ImageManager.GetLargeImage(connection);
		}

		private static TemporaryAccessWarning[] GetTemporaryAccessWarningMessages(Connection connection)
		{
			// The third argument is true only when the connection manager is ready and the
			// application is not offline.
			var temporaryAccessRights = TemporaryAccessManager.GetActiveAccessRequests(connection.ID, SecurityManager.UserInfoID, ConnectionManager.IsReady && !OfflineManager.IsOffline);

			// With no active requests, an empty array is returned early so the template shows no
			// temporary access block.
			if (temporaryAccessRights.Length == 0)
				return Array.Empty<TemporaryAccessWarning>();

			List<TemporaryAccessWarning> temporaryAccessWarnings = new List<TemporaryAccessWarning>();

			// Edit, Execute and View are checked in that order, giving at most one warning per
			// action. Each warning comes from the first request of that action and is added only
			// when it has an expiration date, which is shown converted to local time.
			if (temporaryAccessRights.Any(r => r.RequestedAction == AccessRequestAction.Edit))
			{
				var request = temporaryAccessRights.FirstOrDefault(r => r.RequestedAction == AccessRequestAction.Edit);

				if (request != null)
				{
					if (request.AuthorizationExpirationDate != null)
					{
						AddWarning(
							temporaryAccessWarnings,
							string.Format(UIResources.lblYouHaveTheRightToUseThisEntryUntilX,
								FormatManager.FormatDateTime(request.AuthorizationExpirationDate.Value.ToLocalTime())),
							request.AuthorizationMessage,
							request.AuthorizedLoggedUserName);
					}
				}
			}

			if (temporaryAccessRights.Any(r => r.RequestedAction == AccessRequestAction.Execute))
			{
				var request = temporaryAccessRights.FirstOrDefault(r => r.RequestedAction == AccessRequestAction.Execute);

				if (request != null)
				{
					if (request.AuthorizationExpirationDate != null)
					{
						AddWarning(
							temporaryAccessWarnings,
							string.Format(UIResources.lblYouHaveTheRightToExecuteThisEntryUntilX,
								FormatManager.FormatDateTime(request.AuthorizationExpirationDate.Value.ToLocalTime())),
							request.AuthorizationMessage,
							request.AuthorizedLoggedUserName);
					}
				}
			}

			if (temporaryAccessRights.Any(r => r.RequestedAction == AccessRequestAction.View))
			{
				var request = temporaryAccessRights.FirstOrDefault(r => r.RequestedAction == AccessRequestAction.View);

				if (request != null)
				{
					if (request.AuthorizationExpirationDate != null)
					{
						AddWarning(
							temporaryAccessWarnings,
							string.Format(UIResources.lblYouHaveTheRightToViewThisEntrysCredentialsUntilX,
								FormatManager.FormatDateTime(request.AuthorizationExpirationDate.Value.ToLocalTime())),
							request.AuthorizationMessage,
							request.AuthorizedLoggedUserName);
					}
				}
			}

			// The title reads as the "authorized by" text, with " | " and the authorization
			// message appended only when that message is non-empty.
			void AddWarning(List<TemporaryAccessWarning> list, string details, string message, string authorizedBy)
			{
				string title = string.Format(UIResources.lblAuthorizedByX, authorizedBy);
				if (!string.IsNullOrEmpty(message))
				{
					title += " | " + message;
				}
				list.Add(new TemporaryAccessWarning() {Title = title, Details = details});
			}

			return temporaryAccessWarnings.ToArray();
		}

		/// <summary>
		/// The Guid is parsed from the ID before it is changed, so reportID must be a valid Guid
		/// string or the constructor throws.
		/// </summary>
		private static string GetCssReportContent(ref string reportID)
		{
			var guid = new Guid(reportID);
			string css;
			var isBlackTheme = ThemeManager.Theme == WindowsUITheme.RdmDark;

			// reportID is passed by reference so the caller receives a theme-specific name, for
			// example the braced Guid followed by "-dark" or "-light". This keeps the dark and
			// light CSS asset files apart.
			if (isBlackTheme)
			{
				css = "Daldevel.RemoteDesktopManager.Resources.CSS.black.ExportHtmlStyleBlack.css";
				reportID = reportID + "-dark";
			}
			else
			{
				css = "Daldevel.RemoteDesktopManager.Resources.CSS.ExportHtmlStyle.css";
				reportID = reportID + "-light";
			}

			return ReportDescriptor.GetCssText(css, guid, false);
		}

		private static OverviewRow[] GenerateAdditionalInfoPamSectionRows(Connection connection)
		{
			var result = new List<OverviewRow>();
			// A heartbeat date is shown only when the last heartbeat succeeded; otherwise the null
			// value removes the row at the end. The date uses DateTime.ToString in the current
			// culture, not FormatManager.
			result.Add(new OverviewRow
			{
				ClassName = "LastSuccessfulHeartbeat",
				Label = UIResources.lblLastSuccessfulHeartbeat,
				Value = connection.PAM.LastHeartbeatSuccessful ? connection.PAM.LastHeartbeatDateTime?.ToString() : null
			});
			// The modification date uses the long format, unlike the expiration date in the
			// general section.
			if (connection.UpdateDateTime != null)
			{
				result.Add(new OverviewRow
				{
					ClassName = "ModifiedOn",
					Label = UIResources.lblModifiedOn,
					Value = GetRowValueDate(connection.UpdateDateTime, true)
				});
			}
			result.Add(new OverviewRow
			{
				ClassName = "ModifiedBy",
				Label = UIResources.lblModifiedBy,
				Value = connection.UpdatedBy
			});
			// Blank values are dropped, so a missing UpdatedBy or an unsuccessful heartbeat leaves
			// no row.
			return result.Where(x => !string.IsNullOrWhiteSpace(x.Value)).ToArray();
		}

		private static OverviewRow[] GenerateAsset(ConnectionMetaInformation connectionMetaInformation)
		{
			// Add a splitter
			var result = new List<OverviewRow>{new OverviewRowSpace()};
			// Each location field is added only when non-empty, after the leading spacer, in the
			// fixed order Site, Floor, Room, Rack, RackUnit, Blade, BladeDetails. The returned
			// array therefore always holds at least the spacer.
			AddOverviewItemNonEmpty(result, "Site", UIResources.lblSite, connectionMetaInformation.Site);
			AddOverviewItemNonEmpty(result, "Floor", UIResources.lblFloor, connectionMetaInformation.Floor);
			AddOverviewItemNonEmpty(result, "Room", UIResources.lblRoom, connectionMetaInformation.Room);
			AddOverviewItemNonEmpty(result, "Rack", UIResources.lblRack, connectionMetaInformation.Rack);
			AddOverviewItemNonEmpty(result, "RackUnit", UIResources.lblRackUnit, connectionMetaInformation.RackUnit);
			AddOverviewItemNonEmpty(result, "Blade", UIResources.lblBlade, connectionMetaInformation.Blade);
			AddOverviewItemNonEmpty(result, "BladeDetails", UIResources.lblBladeDetails, connectionMetaInformation.BladeDetails);
			return result.ToArray();
		}

		private static OverviewTable GenerateCustomFieldSection(Connection connection, HtmlExportParameters parameters)
		{
			var metaInfo = connection.MetaInformation;
			
			
			// Null is returned only when all five fixed fields are blank or whitespace and the
			// additional field list is null or empty.
			if (new[]{ metaInfo.GetCustomField1ValueOrSensitive(),
				metaInfo.GetCustomField2ValueOrSensitive(),
				metaInfo.GetCustomField3ValueOrSensitive(),
				metaInfo.GetCustomField4ValueOrSensitive(),
				metaInfo.GetCustomField5ValueOrSensitive()}.All(string.IsNullOrWhiteSpace))
			{
				if (metaInfo.CustomFieldEntities == null || !metaInfo.CustomFieldEntities.Any())
				{
					return null;
				}
			}

			var customFields = new List<CustomFieldEntity>();
			// Each fixed field becomes its own entity, titled with its numbered default when its
			// title is empty and marked Hidden or Text according to its hidden flag.
			if (!string.IsNullOrEmpty(metaInfo.GetCustomField1ValueOrSensitive()))
			{
				var cf = new CustomFieldEntity();
				cf.CustomFieldTitle = string.IsNullOrEmpty(metaInfo.CustomField1Title) ? UIResources.lblCustomFieldTitle1 : metaInfo.CustomField1Title;
				cf.CustomFieldHidden = metaInfo.CustomField1Hidden;
				cf.CustomFieldType = metaInfo.CustomField1Hidden ? CustomFieldType.Hidden : CustomFieldType.Text;
				cf.SetCustomFieldValueOrSensitive(metaInfo.GetCustomField1ValueOrSensitive());
				customFields.Add(cf);
			}
			if (!string.IsNullOrEmpty(metaInfo.GetCustomField2ValueOrSensitive()))
			{
				var cf = new CustomFieldEntity();
				cf.CustomFieldTitle = string.IsNullOrEmpty(metaInfo.CustomField2Title) ? UIResources.lblCustomFieldTitle2 : metaInfo.CustomField2Title;
				cf.CustomFieldHidden = metaInfo.CustomField2Hidden;
				cf.CustomFieldType = metaInfo.CustomField2Hidden ? CustomFieldType.Hidden : CustomFieldType.Text;
				cf.SetCustomFieldValueOrSensitive(metaInfo.GetCustomField2ValueOrSensitive());
				customFields.Add(cf);
			}
			if (!string.IsNullOrEmpty(metaInfo.GetCustomField3ValueOrSensitive()))
			{
				var cf = new CustomFieldEntity();
				cf.CustomFieldTitle = string.IsNullOrEmpty(metaInfo.CustomField3Title) ? UIResources.lblCustomFieldTitle3 : metaInfo.CustomField3Title;
				cf.CustomFieldHidden = metaInfo.CustomField3Hidden;
				cf.CustomFieldType = metaInfo.CustomField3Hidden ? CustomFieldType.Hidden : CustomFieldType.Text;
				cf.SetCustomFieldValueOrSensitive(metaInfo.GetCustomField3ValueOrSensitive());
				customFields.Add(cf);
			}
			if (!string.IsNullOrEmpty(metaInfo.GetCustomField4ValueOrSensitive()))
			{
				var cf = new CustomFieldEntity();
				cf.CustomFieldTitle = string.IsNullOrEmpty(metaInfo.CustomField4Title) ? UIResources.lblCustomFieldTitle4 : metaInfo.CustomField4Title;
				cf.CustomFieldHidden = metaInfo.CustomField4Hidden;
				cf.CustomFieldType = metaInfo.CustomField4Hidden ? CustomFieldType.Hidden : CustomFieldType.Text;
				cf.SetCustomFieldValueOrSensitive(metaInfo.GetCustomField4ValueOrSensitive());
				customFields.Add(cf);
			}
			if (!string.IsNullOrEmpty(metaInfo.GetCustomField5ValueOrSensitive()))
			{
				var cf = new CustomFieldEntity();
				cf.CustomFieldTitle = string.IsNullOrEmpty(metaInfo.CustomField5Title) ? UIResources.lblCustomFieldTitle5 : metaInfo.CustomField5Title;
				cf.CustomFieldHidden = metaInfo.CustomField5Hidden;
				cf.CustomFieldType = metaInfo.CustomField5Hidden ? CustomFieldType.Hidden : CustomFieldType.Text;
				cf.SetCustomFieldValueOrSensitive(metaInfo.GetCustomField5ValueOrSensitive());
				customFields.Add(cf);
			}

			// Additional fields are copied into new entities, so filling in a default title does
			// not modify the stored entity. Untitled ones are numbered after the five fixed
			// fields: index 0 becomes field 6, index 1 field 7.
			for (int i = 0; i < (metaInfo.CustomFieldEntities?.Length ?? 0); i++)
			{
				var cfCopy = new CustomFieldEntity();
				cfCopy.CustomFieldTitle = metaInfo.CustomFieldEntities[i].CustomFieldTitle;
				cfCopy.CustomFieldHidden = metaInfo.CustomFieldEntities[i].CustomFieldHidden;
				cfCopy.CustomFieldType = metaInfo.CustomFieldEntities[i].CustomFieldType;
				cfCopy.SetCustomFieldValueOrSensitive(metaInfo.CustomFieldEntities[i].GetCustomFieldValueOrSensitive());
				
				if (string.IsNullOrEmpty(cfCopy.CustomFieldTitle))
				{
					cfCopy.CustomFieldTitle = string.Format(UIResources.lblCustomFieldTitleX, i + 6);
				}

				customFields.Add(cfCopy);
			}

			var overviewTable = new OverviewTable();
			overviewTable.Headers = new[] { UIResources.lblName, UIResources.lblValue };
			// Hidden fields use the sensitive value together with the export password. The third
			// Entry argument is true in every mode except ExportedForInterfaceRemotely; visible
			// fields carry the plain value.
			overviewTable.Rows = customFields.Select(x => new OverviewTable.Entry[] {
				new OverviewTable.Entry(x.CustomFieldTitle),
				x.CustomFieldHidden ? new OverviewTable.Entry(x.CustomFieldValueSensitive, parameters.Password, parameters.Mode != HtmlExportMode.ExportedForInterfaceRemotely, false) : new OverviewTable.Entry(x.CustomFieldValue)
			}).ToArray();

			// A non-empty Value is what keeps this table row from being treated as blank; it is
			// "Table" whenever any field was collected.
			overviewTable.Value = customFields.Any() ? "Table" : string.Empty;
			return overviewTable;
		}

		private static OverviewRow[] GenerateDataEntrySectionRows(Connection connection, HtmlExportParameters parameters)
		{
			List<OverviewRow> result = new List<OverviewRow>();
			// Each sub-type of the data entry contributes its descriptor's rows. When a descriptor
			// is missing, the loop stops, so the types after it are not exported.
			foreach (var connectionType in connection.DataEntry.ConnectionTypes)
			{
				var descriptor = DataEntryConnectionTypeManager.Find(
					connectionType.DataEntryConnectionType, connectionType.SubConnectionType);
				if (descriptor == null)
				{
					LogManager.LogInfo($"No type descriptor for {connectionType.DataEntryConnectionType}-{connectionType.SubConnectionType}");
					break;
				}
				result.AddRange(descriptor.ExportToHtml(connection, parameters));
				// A spacer row separates the sub-types only when the entry has more than one of
				// them.
				if (connection.DataEntry.ConnectionTypes.Count > 1)
				{
					result.Add(new OverviewRowSpace());
				}
			}
			
			return result.Where(x => !string.IsNullOrWhiteSpace(x.Value)).ToArray();
		}

		private static OverviewRow[] GenerateGeneralContactSectionRows(Connection connection)
		{
			var result = new List<OverviewRow>();

			// Contact entries get only folder, description, keywords, owner and team rows, with no
			// vault, expiration or contact name rows.
			if (connection.GroupMain != connection.Name)
			{
				result.Add(new OverviewRow()
				{
					ClassName = "Group",
					Label = UIResources.lblFolder,
					Value = connection.GroupMain,
				});
			}

			var descriptionRow = GenerateDescriptionRow(connection);
			if (descriptionRow != null) result.Add(descriptionRow);

			GenerateKeywords(connection, connection.MetaInformation, result);
			if (!string.IsNullOrEmpty(connection.MetaInformation.ContactLinkID))
			{
				var linkedContact = FormatContactLink(connection);
				if (!string.IsNullOrEmpty(linkedContact))
				{
					result.Add(new OverviewRow()
					{
						ClassName = "Employee",
						Label = $"{UIResources.lblAsset} - {UIResources.lblOwner}",
						Value = linkedContact
					});
				}
			}
			
			if (!string.IsNullOrEmpty(connection.MetaInformation.TeamLinkID))
			{
				var linkedTeam = FormatTeamLink(connection);
				if (!string.IsNullOrEmpty(linkedTeam))
				{
					result.Add(new OverviewRow()
					{
						ClassName = "Team",
						Label = UIResources.lblTeam,
						Value = linkedTeam
					});
				}
			}

			return result.Where(x => !string.IsNullOrWhiteSpace(x.Value)).ToArray();
		}

		/// <summary>
		/// Rows come straight from the PAM descriptor without the blank-value filter used by the
		/// other builders. A missing descriptor is logged and gives an empty array.
		/// </summary>
		private static OverviewRow[] GeneratePamSectionRows(Connection connection, HtmlExportParameters parameters)
		{
			var descriptor = PamTypeManager.Find(connection.PAM.PamType, connection.PAM.ConnectionSubType);
			if (descriptor == null)
			{
				LogManager.LogInfo($"No type descriptor for {connection.PAM.PamType}-{connection.PAM.ConnectionSubType}");
				return Array.Empty<OverviewRow>();
			}
			return descriptor.ExportToHtml(connection, parameters);
		}

		private static SubConnectionOverview[] GenerateSubConnectionSection(Connection connection, HtmlExportParameters parameters)
		{
			var exportForInterfaceRemotely = parameters.Mode == HtmlExportMode.ExportedForInterfaceRemotely;
			var subConnectionOverviews = new List<SubConnectionOverview>();
			// Children are processed in the order returned by GetChildrenSorted, each expanded
			// with ApplyVariables using the extra argument 1.
			var subConnections = connection.GetChildrenSorted();
			foreach (var oldSubConnection in subConnections)
			{
				var subConnectionOverview = new SubConnectionOverview();

				var subConnection = VariableManager.ApplyVariables(false, exportForInterfaceRemotely, oldSubConnection, 1);

				subConnectionOverview.Title = subConnection.GetNameExpanded();
				subConnectionOverview.SubTitle = ConnectionTypeManager.GetTypeName(subConnection);
				subConnectionOverview.Image = GetImageFromConnection(subConnection);

				// The switch tests the unexpanded child's type. PAM children use the default
				// builders here, and Contact children also get connector rows, unlike top-level
				// entries.
				switch (oldSubConnection.ConnectionType)
				{
					case ConnectionType.Contact:
						subConnectionOverview.GeneralSubRows = GenerateGeneralContactSectionRows(subConnection);
						subConnectionOverview.ConnectionSubRows = GenerateConnectionSectionRows(subConnection, parameters);
						break;
					case ConnectionType.DataEntry:
						subConnectionOverview.GeneralSubRows = GenerateGeneralDataEntrySectionRows(subConnection);
						subConnectionOverview.ConnectionSubRows = GenerateDataEntrySectionRows(subConnection, parameters);
						break;
					default:
						subConnectionOverview.GeneralSubRows = GenerateGeneralSectionRows(subConnection, parameters.Mode);
						subConnectionOverview.ConnectionSubRows = GenerateConnectionSectionRows(subConnection, parameters);
						break;
				}

				// Sub-connections carry only general, connection and additional info rows, with no
				// custom field, asset or warning sections.
				subConnectionOverview.AdditionalSubRows = GenerateAdditionalInfoSectionRows(subConnection, parameters);
				subConnectionOverviews.Add(subConnectionOverview);
			}
			return subConnectionOverviews.ToArray();
		}		

		/// <summary>
		/// Prepares and registers handlebar helper methods to use with all exports.
		/// </summary>
		/// <param name="hbContext">The handlebar context within which to register the helpers.</param>
		/// <param name="templateList">The list of registered templates in the same context.</param>
		private static void PrepareHandlebarHelpers(IHandlebars hbContext, Dictionary<string, HandlebarsTemplate<object, object>> templateList)
		{
			// Renders each row of the array given as first argument with the template matching its type.
			hbContext.RegisterHelper("InsertRowPartial", (writer, context, parameters) =>
			{
				// The helper's first argument must be an OverviewRow array; anything else, or an
				// empty array, writes nothing.
				var rows = parameters.First() as OverviewRow[];
				if (rows == null || !rows.Any())
				{
					return;
				}
				// Encoding is suppressed because each row template already returns HTML, which
				// would otherwise be escaped. It is turned back on after the loop.
				writer.SuppressEncoding = true;

				foreach (var overviewRow in rows)
				{
					string result;

					// The first matching case wins, and any row type not listed, including a plain
					// OverviewRow, falls back to the "Row" template.
					switch (overviewRow)
					{
						case OverviewRowHref _:
							result = templateList["RowHref"](overviewRow);
							break;

						case OverviewRowKeyword _:
							result = templateList["RowKeyword"](overviewRow);
							break;

						case OverviewRowPassword _:
							result = templateList["RowPassword"](overviewRow);
							break;

						case OverviewTable _:
							result = templateList["RowTable"](overviewRow);
							break;

						case OverviewRowSpace _:
							result = templateList["RowSpace"](overviewRow);
							break;

						case OverviewRowAudit _:
							result = templateList["RowAudit"](overviewRow);
							break;

						default:
							result = templateList["Row"](overviewRow);
							break;
					}

					writer.Write(result);
				}

				writer.SuppressEncoding = false;
			});
		}

		/// <summary>
		/// Prepares and registers handlebar templates given a set of parameters.
		/// </summary>
		/// <param name="parameters">HTML export settings</param>
		private static void PrepareTemplates(HtmlExportParameters parameters)
		{
			// The context and all templates are built once and reused by later calls. Only the
			// CSS, font and script registrations after this block run on every call.
			if (registeredTemplates == null || registeredTemplates.IsEmpty())
			{
				handlebarOverviewContext = HandlebarsDotNet.Handlebars.Create();
				registeredTemplates = new Dictionary<string, HandlebarsTemplate<object, object>>();

				var template = ReportManager.GetResourceContent("Daldevel.RemoteDesktopManager.Resources.Reports.EntryOverview.hbs");
				registeredTemplates.Add("Template", handlebarOverviewContext.Compile(template));

				template = ReportManager.GetResourceContent("Daldevel.RemoteDesktopManager.Resources.Reports.SealedEntry.hbs");
				registeredTemplates.Add("Sealed", handlebarOverviewContext.Compile(template));

				template = ReportManager.GetHandlebarPartialTemplateByName("OverviewTable");
				// These partials are registered by name so the main templates can include them.
				// The OverviewTable source serves both as the CustomFieldTable partial and as the
				// compiled "RowTable" template below.
				handlebarOverviewContext.RegisterTemplate("CustomFieldTable", template);
				handlebarOverviewContext.Compile(template);

				template = ReportManager.GetHandlebarPartialTemplateByName("SubConnectionOverview");
				handlebarOverviewContext.RegisterTemplate("SubConnectionOverview", template);
				handlebarOverviewContext.Compile(template);

				template = ReportManager.GetHandlebarPartialTemplateByName("OverviewWarning");
				handlebarOverviewContext.RegisterTemplate("OverviewWarning", template);
				handlebarOverviewContext.Compile(template);

				registeredTemplates.Add("Row", handlebarOverviewContext.Compile(ReportManager.GetHandlebarPartialTemplateByName("OverviewRow")));
				registeredTemplates.Add("RowHref", handlebarOverviewContext.Compile(ReportManager.GetHandlebarPartialTemplateByName("OverviewRowHref")));
				registeredTemplates.Add("RowKeyword", handlebarOverviewContext.Compile(ReportManager.GetHandlebarPartialTemplateByName("OverviewRowKeyword")));
				registeredTemplates.Add("RowPassword", handlebarOverviewContext.Compile(ReportManager.GetHandlebarPartialTemplateByName("OverviewRowPassword")));
				registeredTemplates.Add("RowSpace", handlebarOverviewContext.Compile(ReportManager.GetHandlebarPartialTemplateByName("OverviewSpace")));
				registeredTemplates.Add("RowTable", handlebarOverviewContext.Compile(ReportManager.GetHandlebarPartialTemplateByName("OverviewTable")));
				registeredTemplates.Add("RowAudit", handlebarOverviewContext.Compile(ReportManager.GetHandlebarPartialTemplateByName("OverviewRowAudit")));

				// The helper must be registered after the row templates exist, because it looks
				// them up in this dictionary when it renders.
				PrepareHandlebarHelpers(handlebarOverviewContext, registeredTemplates);
			}

			// The stylesheet is registered again on every call so a theme change applies to the
			// next export. The Guid string also names the external CSS file.
			RegisterCssReport(parameters, "{66079BB7-D174-4E0A-895B-CC9025F52975}");
			
			// The script partial is replaced on every call, so an export without a password
			// renders no decryption script even if an earlier one had it.
			handlebarOverviewContext.RegisterTemplate("script", GetJavascript(parameters));
		}

		private static void RegisterCssReport(HtmlExportParameters parameters, string reportID)
		{
			// GetCssReportContent adds the theme suffix to reportID before it is used below as the
			// asset file name.
			var cssText = GetCssReportContent(ref reportID);
			string cssHtml;
			// With EmbedAsset the CSS is inlined in a style tag; otherwise the asset manager is
			// given a file such as the Guid plus "-dark.css" along with the text.
			if (parameters.EmbedAsset)
			{
				cssHtml = $"<style type=\"text/css\">{cssText}</style>";
			}
			else
			{
				cssHtml = HtmlAssetManager.GetAssetHtmlCss(reportID + ".css", cssText: cssText);
			}
			HtmlAssetManager.RegisterExternalCss(
				handlebarOverviewContext, "cssText", cssHtml);

			// The font follows the same EmbedAsset choice as the stylesheet.
			HtmlAssetManager.RegisterExternalFont(handlebarOverviewContext, "fontText", HtmlAssetManager.GetOpenSansCssFont(parameters.EmbedAsset));
		}

		/// <summary>
		/// Retrieves warnings that have to be output alongside the main content. (i.e. check-out status, edit locks, sealed state)
		/// </summary>
		/// <param name="connection">The target Connection</param>
		/// <param name="parameters">HTML export settings</param>
		/// <returns>The warnings to display for the connection.</returns>
		private static OverviewWarning[] GenerateWarnings(Connection connection, HtmlExportParameters parameters)
		{
			// An empty list makes GenerateEntryModel pass a null connection, which yields no
			// warnings.
			if (connection == null)
				return Array.Empty<OverviewWarning>();
			// PAM entries return only their PAM warnings, skipping the seal, risky event and state
			// checks below.
			if (connection.ConnectionType == ConnectionType.PAM)
			{
				return GeneratePamWarnings(connection);
			}

			var warnings = new List<OverviewWarning>();

			// Any state other than None adds an orange warning, which reads as sealed for Sealed
			// and as unsealed for every other state.
			if (connection.SealState != SealState.None)
				warnings.Add(new OverviewWarning(string.Empty, connection.SealState == SealState.Sealed ? BusinessResources.SealState_Sealed : BusinessResources.SealState_Unsealed, WarningStateColor.Orange));

			// The risky-event warning appears only in WarningAndValidation mode, when the entry
			// contains a risky event and its ID is not among the entries recorded in EventHash.
			if (EventManager.RiskyEvents == RiskyEvents.WarningAndValidation && EventManager.ContainsRiskyEvent(connection) &&
				OptionManager.OptionExtension.EventHash.All(x => x.ConnectionGuid != connection.ID))
			{
				warnings.Add(new OverviewWarning(MsgResources.EntryContainsCommandLineScriptEvent, MsgResources.EntryContainsCommandLineScriptEvent, WarningStateColor.Orange));
			}
			
			// A null state list is treated as empty, so the state lookup simply finds nothing.
			var connectionStateInformation = (ConnectionStateManager.ConnectionStateInformations ?? new ConnectionStateInformation[0]).FirstOrDefault(x => x.ConnectionID == connection.ID);
			// State warnings need both the ShowState parameter and a state record for this entry.
			// Checked-out entries show a blue "user name | comment" notice when the checkout can
			// be found, locked entries show an orange edit lock, and other states add nothing.
			if (parameters.ShowState && connectionStateInformation != null)
			{
				switch (connectionStateInformation.State)
				{
					case ConnectionStateType.CheckedOut:
						var checkOut = ConnectionManager.DataSource.State.GetCheckOut(connection.ID.ToString(), true);
						if (checkOut != null)
						{
							warnings.Add(new OverviewWarning(UserManager.GetUserNameByUserInfoID(checkOut.UserID) + " | " + checkOut.Comment, UIResources.lblCheckedOut, WarningStateColor.Blue));
						}
						break;
					case ConnectionStateType.LockedForEdit:
						warnings.Add(new OverviewWarning(string.Empty, UIResources.lblLockedEdit, WarningStateColor.Orange));
						break;
				}
			}

			return warnings.ToArray();
		}
	}
}
