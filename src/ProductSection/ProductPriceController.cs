/*
 * Handles product prices: searching, saving one product sheet or a list of them, looking up a
 * product by barcode, and importing selling commissions from an uploaded spreadsheet. The simple
 * actions forward their input, with the client and user ids, to the price service and map a null
 * result to 400. The upload action saves the posted file and reads its first sheet row by row into
 * commission models. It then sends the whole list to the service in one call.
 */
using ClientModel.ProductSection;
using ClientService.ProductSection;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;
using ClientServer.Middlewares;
using ExcelDataReader;
using ClientModel.SellerSection;
using System.Text;

namespace ClientServer.Controllers.ProductSection
{
    public class ProductPriceController : ApiBaseController
    {
        #region Constructor

        /// <summary>
        /// This controller derives from ApiBaseController rather than the business base, so it
        /// holds its own service reference.
        /// </summary>
        private readonly IProductPriceService ser;
        public ProductPriceController(IProductPriceService service)
        {
            ser = service;
        }

        #endregion

        [HttpPost]
        [Authorization(PermissionTypeEnum.Read)]
        public async Task<IActionResult> Search(ProductSearchModel model)
        {
            var res = await ser.Search(model, ClientId, ClientUserId);
            if (res == null)
            {
                return BadRequest();
            }
            return Ok(res);
        }

        [HttpPost]
        [Authorization(PermissionTypeEnum.Add)]
        public async Task<IActionResult> Save(ProductSheetViewModel model)
        {
            var res = await ser.Save(model, ClientId, ClientUserId);
            if (res == null)
            {
                return BadRequest();
            }
            return Ok(res);
        }

        [HttpPost]
        [Authorization(PermissionTypeEnum.Add)]
        public async Task<IActionResult> SaveList(List<ProductSheetViewModel> list)
        {
            var res = await ser.SaveList(list, ClientId, ClientUserId);
            if (res == null)
            {
                return BadRequest();
            }
            return Ok(res);
        }

        [HttpGet]
        [Route("{code}")]
        [Authorization(PermissionTypeEnum.GetProductByBarcode)]
        public async Task<IActionResult> GetProductByBarCode(string code)
        {
            var res = await ser.GetProductByBarCode(code, ClientId, ClientUserId);
            if (res == null)
            {
                return BadRequest();
            }
            return Ok(res);
        }

        [Produces("application/json")]
        [HttpPost]
        [DisableRequestSizeLimit]
        [Authorization(PermissionTypeEnum.UploadSellingCommission)]
        public async Task<IActionResult> UploadSellingCommission()
        {
            try
            {
                // UploadFile stores the request's files under the SellingCommission name and
                // yields a path, or null, which leads to the 400 in the else branch.
                var path = await UploadFile("SellingCommission", Request.Form.Files);
                if(path != null)
                {
                    List<SellingCommissionExcelModel> list = new();

                    // ExcelDataReader needs the code page encodings registered before it can read
                    // spreadsheets that use legacy encodings.
                    Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                    using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        using (var reader = ExcelReaderFactory.CreateReader(stream))
                        {
                            // UseHeaderRow makes the first spreadsheet row the column names, so it
                            // is not read as data. Only the first sheet, Tables[0], is read below.
                            var res = reader.AsDataSet(new()
                            {
                                ConfigureDataTable = (_) => new ExcelDataTableConfiguration()
                                {
                                    UseHeaderRow = true,
                                },
                            });

                            for (var i = 0; i < res.Tables[0].Rows.Count; i++)
                            {
                                var row = res.Tables[0].Rows[i];

                                SellingCommissionExcelModel sellingCommissionExcelModel = new();

                                // Column 0 holds the barcode, and an empty cell reads as an empty
                                // string. Rows without a barcode are skipped entirely and never
                                // sent to the service.
                                var barCode = row.ItemArray[0]?.ToString();
                                
                                if (!String.IsNullOrEmpty(barCode) )
                                {
                                    sellingCommissionExcelModel.ProductBarCode = barCode;

                                    var countCel = row.Table.Columns.Count;

                                    // Column 1 is skipped, and from column 2 on the cells are read
                                    // in pairs of price type code and commission. The j++ at the
                                    // end of the body and the loop's own increment together step
                                    // two columns at a time. With six columns, pairs (2,3) and
                                    // (4,5) are read, then j reaches 6 and stops. With five
                                    // columns, the pair at 4 reads a column 5 that does not exist,
                                    // and the catch drops that pair.
                                    for (var j = 2; j < countCel; j++)
                                    {
                                        try
                                        {
                                            ProductPriceTypeWithSellingCommission productPriceTypeWithSellingCommission = new();

                                            var code = row.ItemArray[j]?.ToString();
                                            // An empty code or commission cell leaves that
                                            // property at its default value, but the pair is still
                                            // added to the list.
                                            if (!String.IsNullOrEmpty(code) )
                                            {
                                                productPriceTypeWithSellingCommission.ProductPriceTypeCode = int.Parse(code);
                                            }
                                            var sellCom = row.ItemArray[j+1]?.ToString();
                                            if (!String.IsNullOrEmpty(sellCom) )
                                            {
                                                productPriceTypeWithSellingCommission.SellingCommission= decimal.Parse(sellCom);
                                            }

                                            sellingCommissionExcelModel.List.Add(productPriceTypeWithSellingCommission);

                                        }
                                        catch (Exception)
                                        {

                                            // A pair that fails to parse is dropped, and the j++
                                            // below still moves on to the next pair.
                                        }
                                        j++;
                                    }

                                    list.Add(sellingCommissionExcelModel);
                                }
                            }
                        }
                    }



                    // Unlike the other actions, the service result is returned with 200 even when
                    // it is null.
                    var result = await ser.UploadSellingCommission(list, ClientId, ClientUserId);

                    return Ok(result);
                }
                else
                {
                    return BadRequest();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including an unreadable file or one with no sheet, returns 400 with
                // the exception's message as the body.
                return BadRequest(ex.Message);
            }
        }
    }
}
