/*
 * Lists surgery reschedules within a date range, optionally for one patient, and returns one
 * booking's reschedule history as HTML. The Show button parses the range, queries through Select
 * and binds the result to the repeater. GetScheduleDetails, a static page method, runs two queries
 * through Select and renders each with Table, joining the two HTML tables into one string.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Odbc;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.UI;

public partial class NS_NSSurgeryRescheduleList : Page
{
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        btnShows.Click += btnShows_Click;
        btnwindowClose.Click += btnwindowClose_Click;
    }

    private static DataTable Select(string sql, params object[] values)
    {
        using (var con = new OdbcConnection(ConfigurationManager.ConnectionStrings["EMR"].ConnectionString))
        using (var cmd = new OdbcCommand(sql, con))
        {
            // Parameters are positional "?" markers bound in the order given, so the values must
            // follow the placeholders' order in the SQL.
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value);
            var table = new DataTable();
            // Fill opens and closes the connection itself when it is closed, so no explicit Open
            // is needed.
            new OdbcDataAdapter(cmd).Fill(table);
            return table;
        }
    }

    private void btnShows_Click(object sender, EventArgs e)
    {
        // ParseExact throws a FormatException unless the text is exactly dd/MM/yyyy, so an empty
        // box fails here.
        DateTime from = DateTime.ParseExact(txtFrom.Value, "dd/MM/yyyy", CultureInfo.InvariantCulture);
        DateTime to = DateTime.ParseExact(txtTo.Value, "dd/MM/yyyy", CultureInfo.InvariantCulture);
        string ptNo = txtptno.Value.Trim();
        // The end bound is one day past To with a strict less-than, so all of the To day is
        // included. ptNo is passed twice because each marker binds one value, and an empty ptNo
        // turns off the patient filter.
        Rptrpatientlist.DataSource = Select(
            "SELECT b.pt_no, p.pt_name AS ptName, p.pt_sex AS ptSex, TIMESTAMPDIFF(YEAR, p.pt_dob, CURDATE()) AS ptAge, d.doc_name, r.SRC_DESC, b.TB_SLNO" +
            " FROM surgery_reschedule r JOIN theatre_booking b ON b.TB_SLNO = r.TB_SLNO" +
            " JOIN patient p ON p.pt_no = b.pt_no JOIN doctor d ON d.doc_id = b.doc_id" +
            " WHERE r.SRC_DATE >= ? AND r.SRC_DATE < ? AND (? = '' OR b.pt_no = ?) ORDER BY r.SRC_DATE, r.SRC_SLNO",
            from, to.AddDays(1), ptNo, ptNo);
        Rptrpatientlist.DataBind();
    }

    private void btnwindowClose_Click(object sender, EventArgs e)
    {
        ClientScript.RegisterStartupScript(GetType(), "close", "window.close();", true);
    }

    [WebMethod]
    public static string GetScheduleDetails(string tbslno)
    {
        return Table("Surgery|Doctor|Scheduled For", Select(
            "SELECT b.TB_SURGERY, d.doc_name, b.TB_DATE FROM theatre_booking b JOIN doctor d ON d.doc_id = b.doc_id WHERE b.TB_SLNO = ?", tbslno))
            + Table("Date Before|New Date|Reason|Rescheduled On", Select(
            "SELECT SRC_OLD_DATE, SRC_NEW_DATE, SRC_DESC, SRC_DATE FROM surgery_reschedule WHERE TB_SLNO = ? ORDER BY SRC_DATE, SRC_SLNO", tbslno));
    }

    private static string Table(string headings, DataTable table)
    {
        // Headings split on "|" into one column each; cells come from every column of the row, so
        // the counts should match.
        var html = new StringBuilder("<table width=\"100%\"><tr><th>" + headings.Replace("|", "</th><th>") + "</th></tr>");
        foreach (DataRow row in table.Rows)
        {
            html.Append("<tr>");
            foreach (object cell in row.ItemArray)
                html.Append("<td>").Append(HttpUtility.HtmlEncode(cell is DateTime
                    ? ((DateTime)cell).ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture)
                    : Convert.ToString(cell, CultureInfo.InvariantCulture))).Append("</td>");
            html.Append("</tr>");
        }
        return html.Append("</table>").ToString();
    }
}
