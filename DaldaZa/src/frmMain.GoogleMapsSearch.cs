/*
 * Runs one Google Maps search job in an embedded CefSharp browser form and turns each listed
 * result into a ResultItemEventArgs contact. SearchGoogleMapPages splits the job string, waits for
 * the first result page, then opens each result's details page in turn. It reads fields there by
 * XPath, falls back to regex matches on the list HTML and on the result's own markup, and
 * normalises address, phone and website by country. Each contact is then handed to AddNewContact
 * on the grid's thread. Form-wide fields (duplicateCount, totalPagesVisited, CancelJob,
 * JobIsPaused, totalExtractedContact, TaskInProgressCount) decide when it pauses, stops or counts
 * a task as finished.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Management;
using System.Net;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using HtmlAgilityPack;
using DaldaZa.AddressParser;
using DaldaZa.Properties;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace DaldaZa
{
	public partial class frmMain : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Returns false when the job string has no separator, when the first page yields no HTML,
		/// on cancel, or when the total contact limit is hit; most other endings return true.
		/// </summary>
		private bool SearchGoogleMapPages(CookieContainer cookies, string useragent, string url, int MaxContactToExtract, bool useSearchEngine, QUARITIX.HttpLibrary.Proxy proxy, int timeOut, bool extractEmailFromContactWebSite, int firstPageToNavigate, bool getDetailsInfo, bool searchForEmailOnWebSite, string googleMapULR, string browserInstanceName)
		{
			string directoryId = "";
			// The useragent argument is replaced by a random entry from useragents, so the value
			// passed in is not used below.
			useragent = useragents[rand.Next(0, useragents.Count)];
			// The job string is split on ';': part 0 is the URL, 2 the keyword, 3 the location,
			// and 4 (when present) the record id; e.g. "u;x;plumber;Boston;42" gives keyword
			// "plumber", location "Boston", directoryId "42".
			string[] t = url.Split(';');
			if (t.Length == 1)
			{
				return false;
			}
			url = t[0];
			if (t.Length >= 5)
			{
				directoryId = t[4].Trim();
			}
			string keyword = t[2].Trim();
			string location = t[3].Trim();
			panel1.Controls.Clear();
			// duplicateCount is form state; it is reset so that the "11 or more" stop checks below
			// count only this job.
			duplicateCount = 0;
			// The browser form is hosted in panel1 and starts loading url; PageIsLoading is set to
			// true so the wait loop below runs until the form clears it.
			var frm = new CefSharp.WinForms.Example.Minimal.SimpleBrowserForm(url, ref mySetting);
			frm.PageIsLoading = true;
			frm.Name = browserInstanceName;
			// Singleline lets '.' cross line breaks, so the lazy groups in the patterns below can
			// match across the page source; all of these patterns are applied through
			// GetContactItem with a group number.
			var ErrRegOptions = (((RegexOptions.IgnoreCase | RegexOptions.Multiline) | RegexOptions.Compiled) | RegexOptions.Singleline) | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant;
			var contactUrl = new Regex("entity\\.authorityPageClick\\;clickmod\\:entity\\.authorityPageClick\\;contextmenu\\:log\\.outbound_contextmenu\\\" jstcache=\\\"[^<^>].*?\\\" href=\\\"(.*?)\\\"", ErrRegOptions);
			var dataAttributionRegex = new Regex("data-attribution-url=\"(.*?)\"", ErrRegOptions);
			var telRegex = new Regex("label=\"Phone\"[^<^>].*?class=\"widget-pane-link widget-pane-term-link\" style=\"display:none\" jsan=\"\\d.widget-pane-link,\\d.widget-pane-term-link,\\d.href\"></a><span jstcache=\"\\d*\">(.*?)<", RegexOptions.Compiled | RegexOptions.CultureInvariant);
			var groupRegex = new Regex("category[^<^>].*?jsaction\">(.*?)</a>", RegexOptions.Compiled | RegexOptions.CultureInvariant);
			var latLongRegex = new Regex("%2F%40(.*?)%2C(.*?)%2C", RegexOptions.Compiled | RegexOptions.CultureInvariant);
			var website6 = new Regex("%2Cfl!3m1!1s(.*?)%", RegexOptions.Compiled | RegexOptions.CultureInvariant);
			var website13 = new Regex("\\\\\"\\]\\\\n,null,null,null,null,\\\\\"(.*?)\\\\", ErrRegOptions);
			var website9 = new Regex("null,null,null,null,null,null,\\[null,null,null,\\\\\"[^<^>].*?]\\\\n,null,\\\\\"(.*?)\\\\", ErrRegOptions);
			string ot = "\\\\\",null,null,null,null,\\[\\\\\"[^<^>].*?\\\\\"\\]\\\\n,\\[\\\\\"(.*?)\\\\";
			var website4 = new Regex("\\\\\"\\]\\\\n,\\[\\\\\"(.*?)\\\\", ErrRegOptions);
			var website4c = new Regex(ot, ErrRegOptions);
			var website8 = new Regex("class=\"cards-entity-phone\"><span[^<^>].*?>(.*?)<", ErrRegOptions);
			var thumbFovRegex1 = new Regex("thumbfov=[^<^>].*?ll=(.*?),", ErrRegOptions);
			var thumbFovRegex2 = new Regex("thumbfov=[^<^>].*?ll=[^<^>].*?,(.*?)\\)", ErrRegOptions);
			var paginationOffsetRegex = new Regex("buttons\"><a offset=\"(.*?)\"", ErrRegOptions);
			var website5 = new Regex("cards-entity-collapsed-address\">(.*?)<", ErrRegOptions);
			var mapIdRegex = new Regex("data-entity-featureid=\"(.*?)\"", ErrRegOptions);
			var website4d = new Regex("n,null,null,\\[\\\\\"(.*?)\\\\\"", ErrRegOptions);
			var website10 = new Regex("\\\\n,null,\\[null,null,(.*?),", ErrRegOptions);
			var website11 = new Regex("\\\\n,null,\\[null,null,[^<^>].*?,(.*?)\\]", ErrRegOptions);
			var website7 = new Regex("n,null,null,null,null,\\\\\"[^<^>].*?,(.*?)\\\\\"", ErrRegOptions);
			var website12 = new Regex("\\\\\",null,null,null,null,null,null,null,null,\\\\\"(.*?)\\\\\"", ErrRegOptions);
			var website14 = new Regex("\\\\n,null,null,null,null,null,\\[null,null,(.*?),", ErrRegOptions);
			var website15 = new Regex("\\\\n,null,null,null,null,null,\\[null,null,[^<^>].*?,(.*?)\\]", ErrRegOptions);
			var tbleRegex = new Regex("\\]\\\\n,\\\\\"0x(.*?)\\\\\"", ErrRegOptions);
			string webSite1 = "";
			string wt1;
			string wt4;
			string wt5;
			try
			{
				browserIsRunning = true;
				panel1.Controls.Add(frm);
				// The counter is cut before each check, so the loop sleeps at most nine one-second
				// steps (10000 to 1000) before giving up on PageIsLoading.
				int delay = 10000;
				while (frm.PageIsLoading)
				{
					delay += -1000;
					if (delay <= 0)
					{
						break;
					}
					Thread.Sleep(1000);
					Application.DoEvents();
				}
				Application.DoEvents();
				Application.DoEvents();
				// A fixed four-second wait follows the load wait, giving the page time to render
				// results before its source is read.
				Thread.Sleep(4000);
				Application.DoEvents();
				webSite1 = frm.GetHtmlSource();
				Application.DoEvents();
				// totalPagesVisited drives the pause setting (MakeApauseAfterVisited) and is reset
				// to zero after each pause.
				totalPagesVisited += 1;
			}
			catch (Exception ex)
			{
				// A failure only aborts when no HTML was read; if some source was captured,
				// extraction goes on with it.
				if (string.IsNullOrEmpty(webSite1))
				{
					WriteLogLine("We could not search for contacts on Google maps web site. Please check your proxy server if activated and your Internet connection. Task Aborded...");
					return false;
				}
			}

			// XPaths for the details page: wt1 the phone link, wt4 the category button, wt5 the
			// website link.
			wt1 = "//a[@class='widget-pane-link' and contains(@data-href, 'tel:')]";
			wt4 = "//button[@class='widget-pane-term-link widget-pane-link']";
			wt5 = "//a[@class='widget-pane-link' and contains(@data-redirect, '1,')]";
			try
			{
				int i = 0;
				int endPage;
				int.TryParse(txtEndPage.Text, out endPage);
				// Caps the page loop; p is only a counter, so the loop runs at most 1000 -
				// firstPageToNavigate times.
				int maxPageCount = 1000;
				var website4b = new Regex("entity.authorityPageClick;clickmod:entity.authorityPageClick;contextmenu:log.outbound_contextmenu\"[^<^>].*?href=\"http://(.*?)\"", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.CultureInvariant);
				// XPath for the result titles on a list page; each matched node is one contact to
				// open.
				string OtherContactCountRegex = "//h3[@class='widget-pane-section-result-title']/span[1]";
				int contactVisited = 0;
				string tmpUrl = url;
				// True only for the first pass, which reuses the already loaded page instead of
				// calling NavigateToNextPage.
				bool pageExtracted1 = true;
				string lastPageVisitedHtml = "";
				// Counts reads where the next page's source equals the previous one; it is not
				// reset when a page changes, so four such reads in total end the job.
				int noChangeCounter1 = 0;
				// Contacts accepted since the last auto-save; AutoSave receives it by ref.
				int pageExtracted = 0;
				for (int p = firstPageToNavigate; p < maxPageCount; p++)
				{
					if (duplicateCount >= 11)
					{
						LogEndPageReach();
						return true;
					}
					if (CancelJob)
					{
						return false;
					}
					// The pause message is logged once, then the loop waits in two-second rounds
					// on are, pumping messages and checking CancelJob so a cancel during pause
					// returns at once.
					if (JobIsPaused)
					{
						LogMessagePause();
					}
					while (JobIsPaused)
					{
						are.WaitOne(2000, false);
						Application.DoEvents();
						if (CancelJob)
						{
							return false;
						}
					}
					// After MakePauseAfterTotalPages visited pages the thread sleeps
					// MakePauseDelayInSecond seconds and restarts the count.
					if (mySetting.MakeApauseAfterVisited && totalPagesVisited >= mySetting.MakePauseAfterTotalPages)
					{
						LogTotalVisitedPageReachBeforeDelay();
						Thread.Sleep(mySetting.MakePauseDelayInSecond * 1000);
						totalPagesVisited = 0;
						Application.DoEvents();
					}
					// i + 1 is logged as the page number; i counts pages read, including unchanged
					// ones.
					WriteLogLine(string.Format(Resources.ScrapingLogWithKeywordAndLocation, i + 1, "Unknown", keyword, location));

					try
					{
						if (!pageExtracted1)
						{
							browserIsRunning = true;
							// Each CefSharp subprocess gets a minimum working set; failures, e.g.
							// for a process that has exited, are ignored.
							foreach (Process google in Process.GetProcessesByName("CefSharp.BrowserSubprocess"))
							{
								try
								{
									google.MinWorkingSet = new IntPtr(300000);
								}
								catch (Exception ex)
								{
								}
							}
							Application.DoEvents();
							frm.NavigateToNextPage();
							Application.DoEvents();
							if (CancelJob)
							{
								return false;
							}
							webSite1 = frm.GetHtmlSource();
							// An unchanged source means navigation did not advance; the page is
							// counted but not parsed again.
							if (lastPageVisitedHtml == webSite1)
							{
								noChangeCounter1 += 1;
								if (noChangeCounter1 >= 4)
								{
									return true;
								}
								i += 1;
								totalPagesVisited += 1;
								continue;
							}

							lastPageVisitedHtml = webSite1;
							totalPagesVisited += 1;
						}
						pageExtracted1 = false;
						Application.DoEvents();
					}
					catch (Exception ex)
					{
						// On a navigation error the message is logged and the previous webSite1 is
						// parsed again below.
						WriteLogLine(ex.Message);
					}
					if (!string.IsNullOrEmpty(webSite1))
					{
						i += 1;
						var doc = new HtmlAgilityPack.HtmlDocument();
						doc.OptionOutputAsXml = true;
						doc.LoadHtml(webSite1);
						HtmlAgilityPack.HtmlNodeCollection nodeFound = doc.DocumentNode.SelectNodes(OtherContactCountRegex);
						// A page with no result titles ends the page loop; control then goes to
						// the time-limit check.
						if (nodeFound is null)
						{
							break;
						}
						// Position of the current result on the list page, passed to
						// GetContactDetailsPage; it advances even when a contact fails, keeping it
						// in step with nodeFound.
						int contactCount = 0;
						foreach (HtmlAgilityPack.HtmlNode node in nodeFound)
						{
							if (CancelJob)
							{
								return false;
							}
							if (duplicateCount >= 11)
							{
								LogEndPageReach();
								return true;
							}
							// The result's own markup; several fallbacks below search it, as they
							// do webSite1 (the list page) and subWebSite (the details page).
							string sContact = node.OuterHtml;
							var contactItem = new ResultItemEventArgs();
							browserIsRunning = true;
							// Opens the details page of the result at contactCount and reads its
							// source for the detail fields below.
							frm.GetContactDetailsPage(contactCount);
							Application.DoEvents();
							string subWebSite = frm.GetHtmlSource();
							var subSiteAgility = new HtmlAgilityPack.HtmlDocument();
							subSiteAgility.LoadHtml(subWebSite);
							var address2Regex = new Regex("aria-label=\"Address\"[^<^>].*?\\.widget-pane-link[^<^>].*?jstcache[^<^>].*?>(.*?)<", ErrRegOptions);
							Match address2Match = address2Regex.Match(subWebSite);
							if (address2Match.Success)
							{
								contactItem.Address2 = address2Match.Groups[1].Value;
							}
							HtmlAgilityPack.HtmlNode telNode = subSiteAgility.DocumentNode.SelectSingleNode(wt1);

							if (telNode is object)
							{
								contactItem.Tel = telNode.InnerText;
							}
							HtmlAgilityPack.HtmlNode nameNode = subSiteAgility.DocumentNode.SelectSingleNode(wt5);
							if (nameNode is object)
							{
								contactItem.Website = nameNode.InnerText;
								if (!string.IsNullOrEmpty(contactItem.Website) && !contactItem.Website.Contains("http"))
								{
									if (!contactItem.Website.Contains("www"))
									{
										contactItem.Website = "http://www." + contactItem.Website;
									}
									else
									{
										contactItem.Website = "http://" + contactItem.Website;
									}
								}
							}
							HtmlAgilityPack.HtmlNode reviewNode = subSiteAgility.DocumentNode.SelectSingleNode(wt4);
							if (reviewNode is object)
							{
								contactItem.Category = reviewNode.InnerText;
							}
							contactItem.SearchKeyword = keyword;
							contactItem.SearchLocation = location;
							contactItem.RecordId = directoryId;
							// Provisional value; Map is replaced by the built place URL later on.
							contactItem.Map = frm.browser.Address;
							try
							{
								contactItem.Company = node.InnerText;
								// Every GetContactItem result is cleaned the same way: quotes
								// removed, "&amp;" decoded to "&", then trimmed.
								contactItem.Address1 = GetContactItem(website5, ref webSite1, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								if (string.IsNullOrEmpty(contactItem.Address2))
								{
									contactItem.Address2 = GetContactItem(website12, ref sContact, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								}
								if (string.IsNullOrEmpty(contactItem.Address2))
								{
									contactItem.Address2 = GetContactItem(website7, ref sContact, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								}

								// Coordinates are tried in order: thumbfov values, then the
								// "%2F%40" pair (groups 1 and 2), then two pairs of patterns on
								// the result markup; each step runs only while the field is still
								// empty.
								contactItem.Latitude = GetContactItem(thumbFovRegex1, ref webSite1, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								contactItem.Longitude = GetContactItem(thumbFovRegex2, ref webSite1, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								if (string.IsNullOrEmpty(contactItem.Latitude))
								{
									contactItem.Latitude = GetContactItem(latLongRegex, ref webSite1, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								}
								if (string.IsNullOrEmpty(contactItem.Longitude))
								{
									contactItem.Longitude = GetContactItem(latLongRegex, ref webSite1, 2, true).Replace("'", "").Replace("&amp;", "&").Trim();
								}
								if (string.IsNullOrEmpty(contactItem.Latitude))
								{
									contactItem.Latitude = GetContactItem(website10, ref sContact, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								}
								if (string.IsNullOrEmpty(contactItem.Longitude))
								{
									contactItem.Longitude = GetContactItem(website11, ref sContact, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								}
								if (string.IsNullOrEmpty(contactItem.Latitude))
								{
									contactItem.Latitude = GetContactItem(website14, ref sContact, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								}
								if (string.IsNullOrEmpty(contactItem.Longitude))
								{
									contactItem.Longitude = GetContactItem(website15, ref sContact, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								}
								// Phone falls back from the details-page link to four patterns,
								// the last two on the result markup.
								if (string.IsNullOrEmpty(contactItem.Tel))
								{
									contactItem.Tel = GetContactItem(website8, ref webSite1, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								}
								if (string.IsNullOrEmpty(contactItem.Tel))
								{
									contactItem.Tel = GetContactItem(telRegex, ref webSite1, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								}
								if (string.IsNullOrEmpty(contactItem.Tel))
								{
									contactItem.Tel = GetContactItem(website4, ref sContact, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								}
								if (string.IsNullOrEmpty(contactItem.Tel))
								{
									contactItem.Tel = GetContactItem(website4c, ref sContact, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								}
								// A phone value with no digit at all is replaced by the website4
								// match from the result markup.
								if (!string.IsNullOrEmpty(contactItem.Tel))
								{
									if (!contactItem.Tel.Contains("1") && !contactItem.Tel.Contains("2") && !contactItem.Tel.Contains("3") && !contactItem.Tel.Contains("4") && !contactItem.Tel.Contains("5") && !contactItem.Tel.Contains("6") && !contactItem.Tel.Contains("7") && !contactItem.Tel.Contains("8") && !contactItem.Tel.Contains("9") && !contactItem.Tel.Contains("0"))
									{
										contactItem.Tel = GetContactItem(website4, ref sContact, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
									}
								}
								string requestWeb = "\\]\\\\n,null,null,\\[\\\\\"(.*?)\"";
								var rt4 = new Regex(requestWeb, ErrRegOptions);
								// Website fallbacks run in order until one is non-empty:
								// contactUrl, rt4, dataAttributionRegex, website4b, website4d.
								if (string.IsNullOrEmpty(contactItem.Website))
								{
									contactItem.Website = GetContactItem(contactUrl, ref webSite1, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								}
								if (string.IsNullOrEmpty(contactItem.Website))
								{
									contactItem.Website = GetContactItem(rt4, ref sContact, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								}
								if (string.IsNullOrEmpty(contactItem.Website))
								{
									contactItem.Website = GetContactItem(dataAttributionRegex, ref webSite1, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								}
								if (string.IsNullOrEmpty(contactItem.Website))
								{
									contactItem.Website = GetContactItem(website4b, ref webSite1, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								}
								if (string.IsNullOrEmpty(contactItem.Website))
								{
									contactItem.Website = GetContactItem(website4d, ref sContact, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								}
								if (string.IsNullOrEmpty(contactItem.Address2))
								{
									contactItem.Address2 = GetContactItem(website9, ref webSite1, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								}
								if (string.IsNullOrEmpty(contactItem.Group))
								{
									contactItem.Group = GetContactItem(groupRegex, ref webSite1, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								}
								if (string.IsNullOrEmpty(contactItem.Address2))
								{
									contactItem.Address2 = GetContactItem(website13, ref webSite1, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
									// Removes the company name and a leading comma, e.g. "Acme, 1
									// Main St" with company "Acme" becomes "1 Main St".
									if (!string.IsNullOrEmpty(contactItem.Address2))
									{
										contactItem.Address2 = contactItem.Address2.Replace(contactItem.Company, "");
										if (contactItem.Address2.Trim().StartsWith(","))
										{
											contactItem.Address2 = contactItem.Address2 = contactItem.Address2.Substring(1).Trim();
										}
									}
								}
								if (!string.IsNullOrEmpty(contactItem.Address2))
								{
									// The check ignores case but Replace does not; e.g. "10 King
									// St, Sydney NSW 2000, Australia" becomes "10 King St, Sydney
									// NSW 2000" after the trailing comma is cut.
									if (contactItem.Address2.ToLower().Contains("canada") || contactItem.Address2.ToLower().Contains("australia"))
									{
										contactItem.Address2 = contactItem.Address2.Replace("Australia", "").Replace("Canada", "").Trim();
										if (contactItem.Address2.EndsWith(","))
										{
											contactItem.Address2 = contactItem.Address2.Substring(0, contactItem.Address2.Length - 1);
										}
									}
									if (contactItem.Address2.ToLower().Contains("united states"))
									{
										// For US addresses the parser's street, zip and state
										// overwrite Address1, ZipCode and State when it returns a
										// result.
										var parser = new AddressParser.AddressParser();
										AddressParser.AddressParseResult addressParser = parser.ParseAddress(contactItem.Address2);
										if (addressParser is object)
										{
											contactItem.Address1 = addressParser.StreetLine;
											contactItem.ZipCode = addressParser.Zip;
											contactItem.State = addressParser.State;
										}
									}
									// Without a street line, Address1 is the first comma part, or
									// the first two parts when the address has exactly five.
									if (string.IsNullOrEmpty(contactItem.Address1))
									{
										string[] addSubInfo11 = contactItem.Address2.Split(',');
										if (addSubInfo11.Length > 1)
										{
											contactItem.Address1 = addSubInfo11[0];
											if (addSubInfo11.Length == 5)
											{
												contactItem.Address1 = addSubInfo11[0] + "," + addSubInfo11[1];
											}
										}
									}
								}
								if (tmpUrl.ToLower().Contains(".co.in"))
								{
									if (!string.IsNullOrEmpty(contactItem.Address2))
									{
										// For .co.in searches the zip is the first six-digit run,
										// kept only if the address ends with it, e.g. "MG Road,
										// Bengaluru 560001" gives "560001".
										var zipCodeRegex = new Regex("(\\d{6})", ErrRegOptions);
										string adress3 = contactItem.Address2;
										contactItem.ZipCode = GetContactItem(zipCodeRegex, ref adress3, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
										if (!adress3.EndsWith(contactItem.ZipCode))
										{
											contactItem.ZipCode = "";
										}
									}
								}
								if (!string.IsNullOrEmpty(contactItem.Website))
								{
									if (!contactItem.Website.Contains("www"))
									{
										contactItem.Website = "www." + contactItem.Website;
									}
									if (contactItem.Website.EndsWith(@"\"))
									{
										contactItem.Website = contactItem.Website.Substring(0, contactItem.Website.Length - 1);
									}
									if (!contactItem.Website.Contains("http"))
									{
										contactItem.Website = "http://" + contactItem.Website;
									}
								}
								if (!string.IsNullOrEmpty(contactItem.Tel))
								{
									contactItem.Tel = contactItem.Tel.Trim().Replace("+", "");
								}
								// Country-specific splitting runs when the address, the chosen
								// search engine text, or the URL (.au, .co.uk) points to one of
								// these countries; the branch is picked by the number of comma
								// parts.
								if (contactItem.Address2.ToLower().Contains("canada") || contactItem.Address2.ToLower().Contains("united states") || contactItem.Address2.ToLower().Contains("canada") || SearchEngineList.Text.ToLower().Contains("canada") || SearchEngineList.Text.ToLower().Contains("usa") || SearchEngineList.Text.ToLower().Contains("france") || tmpUrl.Contains(".au") || tmpUrl.Contains(".co.uk"))
								{
									string[] addSubInfo11 = contactItem.Address2.Split(',');
									string cntryName = "";
									if (addSubInfo11.Length == 1)
									{
										if (tmpUrl.Contains(".au"))
										{
											GetAustraliaInfo(addSubInfo11, 0, ref contactItem);
										}
									}
									if (addSubInfo11.Length == 2)
									{
										if (tmpUrl.Contains(".au"))
										{
											GetAustraliaInfo(addSubInfo11, 1, ref contactItem);
										}
										else if (tmpUrl.Contains(".fr"))
										{
											ApplyFranceddressFilter(ref contactItem);
										}
										else if (tmpUrl.Contains(".co.uk"))
										{
											contactItem.Address1 = addSubInfo11[0].Trim();
											contactItem.City = addSubInfo11[1].Trim();
										}
										else if (SearchEngineList.Text.ToLower().Contains("usa"))
										{
											contactItem.City = addSubInfo11[0].Trim();
											contactItem.State = addSubInfo11[1].Trim();
										}
									}
									else if (addSubInfo11.Length == 3)
									{
										contactItem.City = addSubInfo11[1].Trim();
										if (SearchEngineList.Text.ToLower().Contains("usa"))
										{
											// The last part is split after two characters, e.g.
											// "TX 75201" gives State "TX" and ZipCode " 75201"; a
											// part shorter than two characters throws and is
											// caught by the per-contact handler.
											contactItem.State = addSubInfo11[2].Trim().Substring(0, 2);
											if (string.IsNullOrEmpty(contactItem.Country))
											{
												contactItem.Country = "United States";
											}
											contactItem.ZipCode = addSubInfo11[2].Trim().Substring(2);
										}
										else if (SearchEngineList.Text.ToLower().Contains("canada"))
										{
											contactItem.State = addSubInfo11[2].Trim().Substring(0, 2);
											contactItem.ZipCode = addSubInfo11[2].Trim().Substring(2);
											// Country is set to "Canada" after
											// ApplyUSAAddressFilter, so that value stands whatever
											// the filter sets.
											ApplyUSAAddressFilter(ref contactItem);
											contactItem.Country = "Canada";
										}
										else if (tmpUrl.Contains(".au"))
										{
											GetAustraliaInfo(addSubInfo11, 2, ref contactItem);
										}
										else if (tmpUrl.Contains(".co.uk"))
										{
											contactItem.Address1 = addSubInfo11[0].Trim() + ", " + addSubInfo11[1].Trim();
											contactItem.City = addSubInfo11[2].Trim();
										}
										cntryName = contactItem.Country;
									}
									else if (addSubInfo11.Length == 4)
									{
										contactItem.City = addSubInfo11[1].Trim();
										if (SearchEngineList.Text.ToLower().Contains("usa"))
										{
											// A digit in the second part marks it as a street
											// line, so city, state and zip shift one part right,
											// e.g. "Acme Plaza, 100 Main St, Springfield, IL
											// 62701" gives City "Springfield", State "IL".
											if (addSubInfo11[1].Contains("0") || addSubInfo11[1].Contains("1") || addSubInfo11[1].Contains("2") || addSubInfo11[1].Contains("3") || addSubInfo11[1].Contains("4") || addSubInfo11[1].Contains("5") || addSubInfo11[1].Contains("6") || addSubInfo11[1].Contains("7") || addSubInfo11[1].Contains("8") || addSubInfo11[1].Contains("9"))
											{
												contactItem.City = addSubInfo11[2].Trim();
												contactItem.State = addSubInfo11[3].Trim().Substring(0, 2);
												contactItem.Country = "United States";
												contactItem.ZipCode = addSubInfo11[3].Trim().Substring(2);
											}
											else
											{
												contactItem.State = addSubInfo11[2].Trim().Substring(0, 2);
												contactItem.Country = "United States";
												contactItem.ZipCode = addSubInfo11[2].Trim().Substring(2);
											}
										}
										else if (SearchEngineList.Text.ToLower().Contains("canada"))
										{
											if (addSubInfo11[1].Contains("0") || addSubInfo11[1].Contains("1") || addSubInfo11[1].Contains("2") || addSubInfo11[1].Contains("3") || addSubInfo11[1].Contains("4") || addSubInfo11[1].Contains("5") || addSubInfo11[1].Contains("6") || addSubInfo11[1].Contains("7") || addSubInfo11[1].Contains("8") || addSubInfo11[1].Contains("9"))
											{
												contactItem.City = addSubInfo11[2].Trim();
												contactItem.State = addSubInfo11[3].Trim().Substring(0, 2);
												contactItem.Country = "Canada";
												contactItem.ZipCode = addSubInfo11[3].Trim().Substring(2);
											}
											else
											{
												contactItem.State = addSubInfo11[2].Trim().Substring(0, 2);
												contactItem.Country = "Canada";
												contactItem.ZipCode = addSubInfo11[2].Trim().Substring(2);
											}
											ApplyUSAAddressFilter(ref contactItem);
											contactItem.Country = "Canada";
										}
										else if (tmpUrl.Contains(".au"))
										{
											GetAustraliaInfo(addSubInfo11, 3, ref contactItem);
										}
										else if (tmpUrl.Contains(".co.uk"))
										{
											// For .co.uk the last part is taken out of Address1
											// and used as City, with any trailing comma trimmed.
											contactItem.Address1 = contactItem.Address1.Replace(addSubInfo11[3].Trim(), "").Trim();
											if (contactItem.Address1.EndsWith(","))
											{
												contactItem.Address1 = contactItem.Address1.Substring(0, contactItem.Address1.Length - 1);
											}
											contactItem.City = addSubInfo11[3].Trim();
										}
										cntryName = contactItem.Country;
									}
									else if (addSubInfo11.Length == 5)
									{
										if (tmpUrl.Contains(".co.uk"))
										{
											contactItem.Address1 = addSubInfo11[0].Trim() + ", " + addSubInfo11[1].Trim();
											contactItem.City = addSubInfo11[4].Trim();
										}
										else
										{
											// With five parts outside .co.uk, Address2 becomes the
											// second part, Address1 the first two joined, and
											// parts 2 and 3 supply city, state and zip.
											contactItem.Address2 = addSubInfo11[1].Trim();
											contactItem.Address1 = addSubInfo11[0] + "," + addSubInfo11[1];
											contactItem.City = addSubInfo11[2].Trim();
											contactItem.State = addSubInfo11[3].Trim().Substring(0, 2);
											contactItem.ZipCode = addSubInfo11[3].Trim().Substring(2);
										}
									}
									if (!string.IsNullOrEmpty(cntryName))
									{
										contactItem.Country = cntryName;
									}
								}
								// When the overwrite option (index 1) is chosen and txtGroup has
								// text, it replaces the found category.
								if (radioGroupOverWriteFoundGroups.SelectedIndex == 1 && txtGroup.Text.Trim() != string.Empty)
								{
									contactItem.Category = txtGroup.Text;
								}
								if (!string.IsNullOrEmpty(contactItem.Category))
								{
									// Keeps the text after the first colon, e.g. "Category:
									// Plumber" becomes "Plumber"; a value without a colon is left
									// unchanged.
									string[] categoierParts = contactItem.Category.Split(':');
									if (categoierParts.Length > 1)
									{
										contactItem.Category = categoierParts[1].Trim();
									}
								}
								if (!string.IsNullOrEmpty(contactItem.Website))
								{
									if (contactItem.Website.ToLower().Contains(".google"))
									{
										contactItem.Website = "";
									}
									if (contactItem.Website.Contains("www.http"))
									{
										contactItem.Website = contactItem.Website.Replace("www.http", "http");
									}
									if (contactItem.Website.Contains("http://https"))
									{
										contactItem.Website = contactItem.Website.Replace("http://https", "https");
									}
									if (contactItem.Website.Contains("javascript:"))
									{
										contactItem.Website = "";
									}
								}
								// Email is looked up from the contact's website and details only
								// when it is still empty and extractEmailFromContactWebSite is
								// set.
								if (string.IsNullOrEmpty(contactItem.Email) && extractEmailFromContactWebSite)
								{
									contactItem.Email = getEmailFromWeb(contactItem.Website, contactItem.Company, contactItem.Tel, contactItem.Address1, cookies, useragent, proxy, timeOut, "http://www.google.com");
								}
								if (!string.IsNullOrEmpty(contactItem.Company))
								{
									contactItem.Company = contactItem.Company.Replace(@"\u0026", "").Replace(" " + @"\" + " ", @"\");
								}
								string tmpAddress2 = contactItem.Address2.Replace(" ", "+");
								string tmpCompanyName1 = HttpUtility.UrlEncode(contactItem.Company);
								string mapId;
								// The map id comes from the result's feature id, else "0x" plus
								// the tbleRegex match; a bare "0x" means both were empty, so
								// website6 on the list page is tried.
								mapId = GetContactItem(mapIdRegex, ref sContact, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								if (string.IsNullOrEmpty(mapId))
								{
									mapId = "0x" + GetContactItem(tbleRegex, ref sContact, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								}
								// sContact is not read again for this result; the next node
								// supplies a fresh one.
								sContact = null;
								if (mapId == "0x")
								{
									mapId = "0x" + GetContactItem(website6, ref webSite1, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
								}
								string urlKeywordLoc = HttpUtility.UrlEncode(keyword);
								// The place URL combines the encoded company, the coordinates, the
								// encoded keyword plus the address with spaces turned into '+',
								// and the map id.
								string contactMapUrl = string.Format("https://www.google.com/maps/place/{0}/@{1},{2}/data=!4m5!1m2!2m1!1s{3}!3m1!1s{4}", tmpCompanyName1, contactItem.Latitude, contactItem.Longitude, urlKeywordLoc + ",+" + tmpAddress2, mapId);
								contactItem.Map = contactMapUrl;
								if (!string.IsNullOrEmpty(contactItem.City) && !string.IsNullOrEmpty(contactItem.ZipCode))
								{
									// Removes the zip from City when the split left it there.
									contactItem.City = contactItem.City.Replace(contactItem.ZipCode, "").Trim();
								}
								WriteLogLine("Found " + contactItem.ToString());
								if (!string.IsNullOrEmpty(contactItem.Email))
								{
									// Clears emails that are a placeholder address or end in an
									// image extension.
									if (contactItem.Email.ToLower().Contains("name@gmail.com") || contactItem.Email.ToLower().EndsWith(".png") || contactItem.Email.ToLower().EndsWith(".gif") || contactItem.Email.ToLower().EndsWith(".jpg"))
									{
										contactItem.Email = "";
									}
								}
								// AddNewContact runs through the grid's Invoke and returns whether
								// the contact was accepted; only accepted contacts count toward
								// auto-save.
								bool goodContact = (bool)gridControlEmailList.Invoke(new AddNewContactDelegate(AddNewContact), contactItem);
								Application.DoEvents();
								if (goodContact)
								{
									pageExtracted += 1;
								}
								if (mySetting.EnableAutoSave && pageExtracted >= mySetting.AutoSaveEvery)
								{
									AutoSave(ref pageExtracted);
								}
								// Returns to the result list so the next GetContactDetailsPage
								// call works against it.
								frm.GoBackToContactListPage();
								if (duplicateCount >= 11)
								{
									WriteLogLine(string.Format("End page reached for this keyword: [{0}] and the location [{1}]...", keyword, location));
									return true;
								}
								if (CancelJob)
								{
									return true;
								}
							}
							catch (Exception ex)
							{
								// A failure on one contact is logged and the loop moves on to the
								// next result.
								WriteLogLine($@"Error= {ex.Message}Will continue the extraction...please inform TelneTra about that issue.");
							}
							contactVisited += 1;
							// When enableMaximunSearchPerKeyword is set, visiting
							// MaximumSearchPerKeyword results ends this job with true.
							if (mySetting.enableMaximunSearchPerKeyword && contactVisited >= mySetting.MaximumSearchPerKeyword)
							{
								WriteLogLine("Maximum contact per search reached...Will continue with the next keyword and location.");
								return true;
							}
							// Reaching the overall limit sets maximunContactToExtractReach and
							// CancelJob and returns false; totalExtractedContact is not changed in
							// this method.
							if (totalExtractedContact >= MaxContactToExtract)
							{
								maximunContactToExtractReach = true;
								CancelJob = true;
								return false;
							}
							if (mySetting.MakeApauseAfterVisited && totalPagesVisited >= mySetting.MakePauseAfterTotalPages)
							{
								LogTotalVisitedPageReachBeforeDelay();
								Thread.Sleep(mySetting.MakePauseDelayInSecond * 1000);
								totalPagesVisited = 0;
								Application.DoEvents();
							}

							Application.DoEvents();
							contactCount += 1;
						}

						// After the first page, a pagination offset of "0" together with an
						// inactive pagination button means the last page was read.
						if (GetContactItem(paginationOffsetRegex, ref webSite1, 1, true).Replace("'", "").Replace("&amp;", "&").Trim() == "0" && i > 1)
						{
							if (webSite1.ToLower().Contains("cards-categorical-pagination-button cards-categorical-pagination-button-inactive"))
							{
								return true;
							}
						}
					}
				}
				// Elapsed time since start; going past MaximunMinutes cancels the job and sets
				// jobTimeOut. This check is reached only once the page loop has ended.
				TimeSpan remainingTime = DateTime.Now - start;
				if (remainingTime.TotalMinutes >= mySetting.MaximunMinutes)
				{
					CancelJob = true;
					jobTimeOut = true;
					LogJobTimeOut();
				}
			}
			catch (Exception ex)
			{
				WriteLogLine($@"Error= {ex.Message}Job aborded......please inform TelneTra about that issue.");
			}
			finally
			{
				// Runs on every exit from the try, including early returns; the returns before it
				// (no separator, no first page) do not decrement TaskInProgressCount.
				TaskInProgressCount -= 1;
				Process currentProcess = Process.GetCurrentProcess();
				try
				{
					currentProcess.MinWorkingSet = new IntPtr(300000);
				}
				catch (Exception ex)
				{
				}
				foreach (Process google in Process.GetProcessesByName("CefSharp.BrowserSubprocess"))
				{
					try
					{
						google.MinWorkingSet = new IntPtr(300000);
					}
					catch (Exception ex)
					{
					}
				}
			}

			// Reached when the page loop ends, or after an error is logged by the outer catch.
			return true;
		}

	}
}
