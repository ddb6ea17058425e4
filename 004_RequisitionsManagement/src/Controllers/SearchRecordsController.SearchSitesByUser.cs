/*
 * Serves paged lists of a company's sites: each call reads the sites once into a list, sorts them
 * by a property picked through reflection, optionally keeps those whose description holds a search
 * text, and writes one page of rows into the ref array. Each row is an anonymous object with an id
 * and a three-string cell holding a number text, the site code and the site description. Two
 * methods ask the repository for the sites of the session user, and the other two take every site
 * of the company, one of them keeping only sites with a given code. The methods share no state
 * besides the session and the unit of work, so no call order is needed; they differ mainly in
 * which count they return.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;

namespace RequisitionsManagement.Controllers
{
    public partial class SearchRecordsController : BaseController
    {
        /// <summary>
        /// Returns the number of sites the user may see before any text filter. With 40 sites and a
        /// search text matching 5, it still returns 40, while results holds at most irows of those
        /// 5. If building the rows throws, results keeps whatever value the caller passed in.
        /// </summary>
        public int GetSiteByIDByUser(string sidx, string sord, string scompany, string stext, int ipage, int irows, ref Array results)
        {
            // The session value must be a string or null, since any other type makes this cast
            // throw. This read and the repository call below sit before the try, so their
            // exceptions leave the method instead of being logged.
            var user = (string)Session["user"];
            
			//Patch to change the query to search a site
			var enumerableSites = _unitOfWork.CompanyRepository.GetAvailableSitesByUser(scompany, user).ToList();
			
			//Count Sites
            var sites = enumerableSites.Count();
            
			string sord2 = sord == string.Empty ? "desc" : sord;
            // Maps the client sort column to a property: an empty value or rec_id sorts by
            // LOCNCODE, and every other value, null included, sorts by LOCNDSCR.
            string sidx2 = sidx == string.Empty ? "LOCNCODE" : (sidx == "rec_id") ? "LOCNCODE" : "LOCNDSCR";
            // GetProperty runs once, and the PropertyInfo is reused in every sort key, so each
            // comparison reads the chosen column through reflection.
            var propertyInfo = typeof(eDM_sp_GetCompanySitesByUserResult).GetProperty(sidx2);
            try
            {
                // j and i start at zero on every call because they are locals captured by the
                // Select lambdas. Any sord other than exactly lowercase desc, including null,
                // empty or DESC, gives ascending order under the ordinal comparison below.
                int j = 0, i = 0;
                //Search Site by Text
                if (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                {
                    // A null or empty stext skips the description filter. Otherwise the match is a
                    // substring test on upper-cased LOCNDSCR and stext, so north matches North
                    // Yard, and a site with a null description throws in ToUpper and ends in the
                    // catch. Paging is one-based: ipage 3 with irows 10 skips 20 rows and takes
                    // rows 21 to 30; ipage 0 gives a negative skip, which Skip treats as none.
                    if (stext == null || stext == string.Empty)
                        results = enumerableSites.OrderBy(product => propertyInfo.GetValue(product, null))
                            .Select(site => new
                            {
                                id = (++j),
                                cell = new string[]
                            {
                                (++i+(ipage-1)*irows).ToString(),
                                site.LOCNCODE,
                                site.LOCNDSCR
                            }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    else
                        results = enumerableSites.OrderBy(product => propertyInfo.GetValue(product, null))
                            .Where(site => site.LOCNDSCR.ToUpper().Contains(stext.ToUpper()))
                            .Select(site => new
                            {
                                id = (++j),
                                cell = new string[] 
                            	{
                                    (++i+(ipage-1)*irows).ToString(),
                                    site.LOCNCODE,
                                    site.LOCNDSCR
                            	}
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                }
                else
                {
                    // Mirrors the ascending branch with OrderByDescending; sites with equal sort
                    // values keep their list order because LINQ to Objects sorting is stable.
                    if (stext == null || stext == string.Empty)
                        results = enumerableSites.OrderByDescending(product => propertyInfo.GetValue(product, null))
                            .Select(site => new
                            {
                                id = (++j),
                                cell = new string[] 
                						{
                                    (++i+(ipage-1)*irows).ToString(),
                                    site.LOCNCODE,
                                    site.LOCNDSCR
                						}
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    else
                        results = enumerableSites.OrderByDescending(product => propertyInfo.GetValue(product, null))
                            .Where(site => site.LOCNDSCR.ToUpper().Contains(stext.ToUpper()))
                            .Select(site => new
                            {
                                id = (++j),
                                cell = new string[] 
                					{
                                    (++i+(ipage-1)*irows).ToString(),
                                    site.LOCNCODE,
                                    site.LOCNDSCR
                					}
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                }
            }
            catch (System.Exception e)
            {
                // Only failures raised while building the rows land here, such as a null
                // description. The error is logged and swallowed, so the caller still gets the
                // count.
                Logger.Error(e);
            }
            // The count comes from the unfiltered list, so it can exceed the number of rows the
            // text filter lets through.
            return sites;
        }
        /// <summary>
        /// This reads the user's sites as GetSiteByIDByUser does, counts those whose description
        /// holds stext (all of them for a null or empty stext), and pages the sorted and
        /// optionally filtered rows.
        /// </summary>
        public int SearchSitesByUser(string sidx, string sord, string scompany, string stext, int ipage, int irows, ref Array results)
        {
            // Same session read as GetSiteByIDByUser and also outside the try, so a non-string
            // value or a repository failure propagates to the caller.
            var user = (string)Session["user"];
            //Gets all sites
            var enumerableSites = _unitOfWork.CompanyRepository.GetAvailableSitesByUser(scompany, user).ToList();
            //Count all sites
            var sites = enumerableSites.Count();
			// Only the sites the query text keeps, as the rows below
            sites = enumerableSites.Where(s => string.IsNullOrEmpty(stext) || s.LOCNDSCR.ToUpper().Contains(stext.ToUpper())).Count();
            string sord2 = sord == string.Empty ? "desc" : sord;
            // Sort column rules match GetSiteByIDByUser: empty or rec_id means LOCNCODE, anything
            // else LOCNDSCR.
            string sidx2 = sidx == string.Empty ? "LOCNCODE" : (sidx == "rec_id") ? "LOCNCODE" : "LOCNDSCR";
            var propertyInfo = typeof(eDM_sp_GetCompanySitesByUserResult).GetProperty(sidx2);
            try
            {
                // Ordering is ascending unless sord is exactly lowercase desc, as in the method
                // above.
                int j = 0, i = 0;
                //Search Site by Text
                if (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                {
                    // This null-or-empty test agrees with the string.IsNullOrEmpty test used in
                    // the count above, so the returned count equals the number of rows this branch
                    // pages through. With 50 sites of which 12 hold the text, the method returns
                    // 12, and page 2 at irows 10 holds the last 2.
                    if (stext == null || stext == string.Empty)
                        results = enumerableSites.OrderBy(product => propertyInfo.GetValue(product, null))
                            .Select(site => new
                            {
                                id = (++j),
                                cell = new string[]
                            {
                                (++i+(ipage-1)*irows).ToString(),
                                site.LOCNCODE,
                                site.LOCNDSCR
                            }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    else
                        results = enumerableSites.OrderBy(product => propertyInfo.GetValue(product, null))
                            .Where(site => site.LOCNDSCR.ToUpper().Contains(stext.ToUpper()))
                            .Select(site => new
                            {
                                id = (++j),
                                cell = new string[] 
                                {
                                    (++i+(ipage-1)*irows).ToString(),
                                    site.LOCNCODE,
                                    site.LOCNDSCR
                                }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                }
                else
                {
                    // The descending branches use the same upper-cased substring test, which keeps
                    // the count and the rows in step for either sort direction.
                    if (stext == null || stext == string.Empty)
                        results = enumerableSites.OrderByDescending(product => propertyInfo.GetValue(product, null))
                            .Select(site => new
                            {
                                id = (++j),
                                cell = new string[] 
                                {
                                    (++i+(ipage-1)*irows).ToString(),
                                    site.LOCNCODE,
                                    site.LOCNDSCR
                                }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    else
                        results = enumerableSites.OrderByDescending(product => propertyInfo.GetValue(product, null))
                            .Where(site => site.LOCNDSCR.ToUpper().Contains(stext.ToUpper()))
                            .Select(site => new
                            {
                                id = (++j),
                                cell = new string[] 
                            {
                                (++i+(ipage-1)*irows).ToString(),
                                site.LOCNCODE,
                                site.LOCNDSCR
                            }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                }
            }
            catch (System.Exception e)
            {
                // If building the rows fails, the filtered count is still returned and results
                // keeps its incoming value, so a caller can see a nonzero total with no rows.
                Logger.Error(e);
            }
            return sites;
        }

        /// <summary>
        /// Needs no session user: it takes all sites of scompany and keeps only those whose
        /// LOCNCODE equals compare. It then sorts, filters by stext and pages them like the by-user
        /// methods.
        /// </summary>
        public int GetSiteByIDRestricted(string sidx, string sord, string scompany, string stext, string compare, int ipage, int irows, ref Array results)
        {
            // Starting at zero means a failure before the count returns zero; here the repository
            // call sits inside the try, so its failures are logged too.
            var sites = 0;
            try
            {
                // The list is built once, but the Where stays lazy, so Count and each later chain
                // rerun the code match over the in-memory list without another repository call.
                // Equals is an exact, case-sensitive comparison: a null compare matches no site,
                // and a site with a null LOCNCODE throws.
                var enumerableSites = _unitOfWork.CompanyRepository.GetAvailableSites(scompany)
                    .ToList().Where(site => site.LOCNCODE.Equals(compare));
                // The count covers the code matches only and ignores stext, so rows filtered away
                // by the text still count.
                sites = enumerableSites.Count();
                
				//Normalize values
				string sord2 = sord == string.Empty ? "desc" : sord;
                string sidx2 = sidx == string.Empty ? "LOCNCODE" : (sidx == "rec_id") ? "LOCNCODE" : "LOCNDSCR";
                // Reads the sort property from eDM_sp_GetCompanySitesResult rather than the
                // by-user result type; GetValue throws if the sites are of another type, which
                // lands in the catch.
                var propertyInfo = typeof(eDM_sp_GetCompanySitesResult).GetProperty(sidx2);
                // These counters are captured by the Select lambdas and reset on every call.
                int j = 0, i = 0;
                //If the order is ascending
                if (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                {
                    // With a null or empty stext every code-matched site is paged; otherwise only
                    // those whose upper-cased description contains the upper-cased text.
                    if (stext == null || stext == string.Empty)
                        results = enumerableSites.OrderBy(product => propertyInfo.GetValue(product, null))
                            .Select(site => new
                            {
                                id = (++j),
                                cell = new string[]
                                {
                                    (++i+(ipage-1)*irows).ToString(),
                                    site.LOCNCODE,
                                    site.LOCNDSCR
                                }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    else
                        results = enumerableSites.OrderBy(product => propertyInfo.GetValue(product, null))
                            .Where(site => site.LOCNDSCR.ToUpper().Contains(stext.ToUpper()))
                            .Select(site => new
                            {
                                id = (++j),
                                cell = new string[] 
                            {
                                (++i+(ipage-1)*irows).ToString(),
                                site.LOCNCODE,
                                site.LOCNDSCR
                            }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                }
                //if the order is descending
                else
                {
                    // Descending counterpart of the branch above, with equal sort values keeping
                    // their list order.
                    if (stext == null || stext == string.Empty)
                        results = enumerableSites.OrderByDescending(product => propertyInfo.GetValue(product, null))
                            .Select(site => new
                            {
                                id = (++j),
                                cell = new string[] 
                        {
                            (++i+(ipage-1)*irows).ToString(),
                            site.LOCNCODE,
                            site.LOCNDSCR
                        }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    else
                        results = enumerableSites.OrderByDescending(product => propertyInfo.GetValue(product, null))
                            .Where(site => site.LOCNDSCR.ToUpper().Contains(stext.ToUpper()))
                            .Select(site => new
                            {
                                id = (++j),
                                cell = new string[] 
                    {
                        (++i+(ipage-1)*irows).ToString(),
                        site.LOCNCODE,
                        site.LOCNDSCR
                    }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                }
            }
            catch (System.Exception e)
            {
                // Logged and swallowed: the caller gets the count reached so far, which is zero if
                // the failure came before Count.
                Logger.Error(e);
            }
            return sites;
        }

		//Patch to change the query to search a site
        public int SearchSitesRestricted(string sidx, string sord, string scompany, string stext, int ipage, int irows, ref Array results)
        {
            // Lists every site of scompany with no code restriction, sorting, filtering by stext
            // and paging as the other methods do. It differs from SearchSitesByUser in needing no
            // session user and in returning the count of all sites even when stext narrows the
            // rows.
            var sites = 0;
            try
            {
                
				//Get all the sites
				var enumerableSites = _unitOfWork.CompanyRepository.GetAvailableSites(scompany)
                    .ToList();
                var sites_T = enumerableSites.Count();
                
				//All site elements are used
                sites = enumerableSites.Where(site => true).Count();

				//Normalize values
                string sord2 = sord == string.Empty ? "desc" : sord;
                // Same column mapping as the other methods: empty or rec_id sorts by LOCNCODE,
                // anything else by LOCNDSCR.
                string sidx2 = sidx == string.Empty ? "LOCNCODE" : (sidx == "rec_id") ? "LOCNCODE" : "LOCNDSCR";
                // Uses the same result type as GetSiteByIDRestricted, since both read sites from
                // GetAvailableSites.
                var propertyInfo = typeof(eDM_sp_GetCompanySitesResult).GetProperty(sidx2);
                int j = 0, i = 0;
                // Only an exact lowercase desc sorts descending; null, empty and other casings
                // sort ascending.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                {
                    //Return all elements
                    if (stext == null || stext == string.Empty)
                        results = enumerableSites.OrderBy(product => propertyInfo.GetValue(product, null))
                            .Select(site => new
                            {
                                id = (++j),
                                cell = new string[]
                                {
                                    (++i+(ipage-1)*irows).ToString(),
                                    site.LOCNCODE,
                                    site.LOCNDSCR
                                }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    else
                        //Return the element with the parameter value
                        results = enumerableSites.OrderBy(product => propertyInfo.GetValue(product, null))
                            .Where(site => site.LOCNDSCR.ToUpper().Contains(stext.ToUpper()))
                            .Select(site => new
                            {
                                id = (++j),
                                cell = new string[] 
                                {
                                    (++i+(ipage-1)*irows).ToString(),
                                    site.LOCNCODE,
                                    site.LOCNDSCR
                                }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                }
                else
                {
                    //Return all elements
                    if (stext == null || stext == string.Empty)
                        results = enumerableSites.OrderByDescending(product => propertyInfo.GetValue(product, null))
                            .Select(site => new
                            {
                                id = (++j),
                                cell = new string[] 
                                {
                                    (++i+(ipage-1)*irows).ToString(),
                                    site.LOCNCODE,
                                    site.LOCNDSCR
                                }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    else
                        //Return the element with the parameter value
                        results = enumerableSites.OrderByDescending(product => propertyInfo.GetValue(product, null))
                            .Where(site => site.LOCNDSCR.ToUpper().Contains(stext.ToUpper()))
                            .Select(site => new
                            {
                                id = (++j),
                                cell = new string[] 
                                {
                                    (++i+(ipage-1)*irows).ToString(),
                                    site.LOCNCODE,
                                    site.LOCNDSCR
                                }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                }
            }
            catch (System.Exception e)
            {
                // A failure after counting still returns the full site count with results
                // unchanged; a failure in the repository call returns zero.
                Logger.Error(e);
            }
            return sites;
        }
    }
}
