<%@ Page Language="C#" AutoEventWireup="false" CodeFile="NSSurgeryRescheduleList.aspx.cs"
    Inherits="NS_NSSurgeryRescheduleList" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../css/EMRStyle.css" rel="stylesheet" type="text/css" />
    <link href="../jqueryui/css/cupertino/jquery-ui-1.10.0.custom.css" rel="stylesheet" />
    <link href="../css/EMRPatientRecord.css" rel="stylesheet" type="text/css" />
    <script src="../jqueryui/jquery.min.js" type="text/javascript"></script>
    <script src="../jqueryui/jquery-ui.min.js" type="text/javascript"></script>
    <script language="javascript" type="text/javascript">
        $(function () {
            $('#txtFrom').val('<%= DateTime.Now.ToString("dd/MM/yyyy",System.Globalization.CultureInfo.InvariantCulture) %>');
            $('#txtTo').val('<%= DateTime.Now.ToString("dd/MM/yyyy",System.Globalization.CultureInfo.InvariantCulture) %>');
            
                $("#txtTo").datepicker({
                    maxDate: 0,
                    changeMonth: true,
                    changeYear: true,
                    dateFormat: 'dd/mm/yy',
                    minDate: '-18M',
                    numberOfMonths: 1,
                    onSelect: function (dateText, inst) {
                    }
                });
            $("#txtFrom").datepicker({
                yearRange: "c-100:c+10",
                maxDate: 0,
                changeMonth: true,
                changeYear: true,
                dateFormat: 'dd/mm/yy',
                onSelect: function (selectedDate) {
                    var dt2 = $('#txtTo');
                    var minDate = $(this).datepicker('getDate');
                    var maxDate = new Date(dt2.datepicker('getDate'));
                    var days = (maxDate - minDate);
                    minDate.setDate(minDate.getDate() + (days / (30 * 24 * 3600 * 1000)));
                    dt2.datepicker('option', 'maxDate', minDate);
                    $(this).datepicker('option', 'minDate', minDate);
                }
            });
            $('#btnClear').click(function () {
                $("#txtFrom").val('<%= DateTime.Today.ToString("dd/MM/yyyy") %>');
                $("#txtTo").val('<%= DateTime.Today.ToString("dd/MM/yyyy") %>');
            });
            $(document).on('click', '.ClassMSurdetl img', function () {
                var cell = $(this).parent(), row = cell.closest('tr');
                $.ajax({
                    type: 'POST',
                    url: 'NSSurgeryRescheduleList.aspx/GetScheduleDetails',
                    contentType: 'application/json; charset=utf-8',
                    dataType: 'json',
                    data: JSON.stringify({ tbslno: row.find('input[id*=hdntbslno]').val() }),
                    success: function (r) {
                        row.find('.ClassDivDetails').html(r.d).dialog({ title: 'Schedule Details', width: 600, appendTo: cell });
                    }
                });
            });
        });
            
        </script>
</head>
<body>
    <form id="form1" runat="server">
    <div id="divLoadStatus1" class="divLoadStatus" style="display: none; top: 40px">
        Refreshing....
    </div>
    <asp:ScriptManager ID="ScriptManager1" runat="server">
    </asp:ScriptManager>
    <asp:UpdateProgress ID="updateProgress1" runat="server">
        <ProgressTemplate>
            <div class="divLoadStatus" style="top: 40px">
                Working...Please Wait...
            </div>
        </ProgressTemplate>
    </asp:UpdateProgress>
    <div class="ContainerMainDosing">
        <div id="divwindowTitle" class="WindowTitle">
            Surgery Reschedule List
        </div>
        <div style="float: left; width: 99%;">
            <div id="divwindow" class="Window" style="">
                <br />
                <div id="dvFromToDate" style="width: 100%;">
                    <table width="120%">
                        <tr>
                            <td>
                                <label id="lbldate" runat="server" style="font-weight: bold; margin-left: 21px;">
                                    From Date
                                </label>
                            </td>
                            <td>
                                <input name="txtFrom" type="text" id="txtFrom" runat="server" maxlength="10" readonly class="Mandatory"
                                    placeholder="dd/mm/yyyy" style="margin-top: 3px; width: 120px;" />
                            </td>
                            <td>
                                <label id="Label1" runat="server" style="font-weight: bold; margin-left: 20px;">
                                    To Date
                                </label>
                            </td>
                            <td>
                                <input name="txtTo" type="text" id="txtTo" runat="server" maxlength="10" class="Mandatory" readonly
                                    placeholder="dd/mm/yyyy" style="margin-top: 3px; width: 120px;" />
                            </td>
                            <td>
                                <label id="Label4" runat="server" style="font-weight: bold; margin-left: 20px;">
                                    Patient ID
                                </label>
                            </td>
                            <td>
                                <input type="text" id="txtptno" runat="server" class="clrtxt" maxlength="10" style="width:150px" />
                            </td>
                            <td>
                                <asp:Button ID="btnShows" runat="server" CssClass="NewButton" Text="Show [Alt+R]" AccessKey="r"
                                    Style="margin-left: 45px;height:30px; width: 90px; margin-bottom: -4px;" UseSubmitBehavior="false" />
                                <button type="button" id="btnClear" runat="server" class="NewButton" style="width: 90px;height:30px; margin-left: 5px;
                                                font-size: 12px;" accesskey="c">
                                                Clear [Alt+C]</button>
                                        
                               </td>             
                        </tr>
                    </table>
                </div>
            </div>
                <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                    <ContentTemplate>
                        <input type="hidden" id="hdnMtbslno" runat="server" />
                        <div id="DivPatLst" style="width: 100%;margin-top:3px">
                            <asp:Repeater ID="Rptrpatientlist" runat="server">
                                <HeaderTemplate>
                                    <table width="100%">
                                    <thead>
                                        <tr>
                                            <th>Sl No</th>
                                            <th>Patient ID</th>
                                            <th>Patient Name</th>
                                            <th>Sex</th>
                                            <th>Age</th>
                                            <th>Doctor</th>
                                            <th>Reason</th>
                                            <th>Details</th>
                                        </tr>
                                    </thead>
                                    <tbody>
                                </HeaderTemplate>
                                <ItemTemplate>
                                    <tr class="ClassMSurdetl" style="width:100%">
                                        <td style="width: 5%" class="tblRwIndx">
                                            <%# Convert.ToString(Container.ItemIndex + 1, System.Globalization.CultureInfo.CurrentCulture)%>
                                        </td>
                                        <td style="width: 10%;">
                                            <div>
                                                <%# Convert.ToString(Eval("pt_no"), System.Globalization.CultureInfo.CurrentCulture)%>
                                            </div>
                                        </td>
                                        <td style="width: 20%;">
                                            <div>
                                                <%# Convert.ToString(Eval("ptName"), System.Globalization.CultureInfo.CurrentCulture)%>
                                            </div>
                                        </td>
                                        <td style="width:10%">
                                            <div>
                                                <%# Convert.ToString(Eval("ptSex"), System.Globalization.CultureInfo.CurrentCulture)%>
                                            </div>
                                        </td>
                                        <td style="width:10%">
                                            <div>
                                                <%# Convert.ToString(Eval("ptAge"), System.Globalization.CultureInfo.CurrentCulture)%>
                                            </div>
                                        </td>
                                        <td style="width:20%">
                                            <div>
                                                <%# Convert.ToString(Eval("doc_name"), System.Globalization.CultureInfo.CurrentCulture)%>
                                            </div>
                                        </td>
                                        <td style="width:15%">
                                            <div>
                                                <%# Convert.ToString(Eval("SRC_DESC"), System.Globalization.CultureInfo.CurrentCulture)%>
                                            </div>
                                        </td>
                                        <td style="width:10%;padding-left:10px">
                                            <img id="Imgview" src="../Img/popupico.png" title="Click to view schedule details"
                                                style="cursor: pointer;" />
                                        </td>
                                        <td style="display: none;">
                                            <input type="hidden" id="hdnPtNo" runat="server" value='<%#Convert.ToString(Eval("pt_no"), System.Globalization.CultureInfo.CurrentCulture)%>' />
                                            <input type="hidden" id="hdntbslno" runat="server" value='<%#Convert.ToString(Eval("TB_SLNO"), System.Globalization.CultureInfo.CurrentCulture)%>' />
                                            <div id="divDetails" class="ClassDivDetails">
                                            </div>
                                        </td>
                                    </tr>
                                </ItemTemplate>
                                <FooterTemplate>
                                    </tbody> </table>
                                </FooterTemplate>
                            </asp:Repeater>
                        </div>
                    </ContentTemplate>
                    <Triggers>
                        <asp:AsyncPostBackTrigger ControlID="btnShows" EventName="Click" />
                    </Triggers>
                </asp:UpdatePanel>
            </div>
        </div>
        <div id="divFooterTools" class="LGBorder LGShadow" style="position: fixed; bottom: -3px;
            left: 0px; background-color: #f1f1f1; width: 100%; padding: 10px; text-align: right;
            height: 20px">
            <asp:Button ID="btnwindowClose" runat="server" CssClass="NewButton" AccessKey="O"
                Text="Close [Alt+O]" Style="margin-right: 40px;height:30px;width:100px" UseSubmitBehavior="false" />
        </div>
    </form>
</body>
</html>
