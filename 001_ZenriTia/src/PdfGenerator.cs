/*
 * Builds an A4 tax invoice as a PDF byte array from company, party and invoice dictionaries plus a
 * list of item rows. iTextSharp tables are written into a memory stream. GenerateInvoicePdf reads
 * each field by a fixed key, so a missing key throws before any bytes are returned. The items are
 * walked twice: once to sum GST per rate, then to emit product rows while accumulating subtotal,
 * discount, GST, quantity and grand total. The number of blank filler rows shrinks by the tax and
 * discount rows added, so the table height stays roughly constant. The static fonts and the three
 * private helpers are shared by every call.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace ZenriTia
{
    internal class PdfGenerator
    {
        // Font setup
        private static Font bigFont = FontFactory.GetFont(FontFactory.HELVETICA, 10);
        private static Font bigBoldFont = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 10);
        private static Font regularFont = FontFactory.GetFont(FontFactory.HELVETICA, 9);
        private static Font regularBoldFont = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 9);
        private static Font smallFont = FontFactory.GetFont(FontFactory.HELVETICA, 8);
        private static Font smallBoldFont = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 8);
        /// <summary>
        /// Inside CreateLabeledCell, parameters with these same names hide labelFont and valueFont,
        /// so that method uses the fonts passed in; only CreateLabelValueCell reads these two
        /// fields.
        /// </summary>
        private static Font labelFont = FontFactory.GetFont(FontFactory.HELVETICA, 8, Font.NORMAL, BaseColor.Black);
        private static Font valueFont = FontFactory.GetFont(FontFactory.HELVETICA, 10, Font.NORMAL, BaseColor.Black);

        /// <summary>
        /// Each dictionary indexer throws KeyNotFoundException on a missing key. companyData must
        /// hold the address, GSTIN, bank, IFSC, SWIFT and upi_handle keys. partyData must hold
        /// name, gstin and address keys. invoiceData must hold invoice_no, invoice_date and
        /// order_no. Every item must hold product_name, hsn_code, quantity, unit_price,
        /// discount_rate, gst_rate, gst_amount, amount_excl_gst and total_amount.
        /// </summary>
        public static byte[] GenerateInvoicePdf(
            Dictionary<string, string> companyData,
            Dictionary<string, string> partyData,
            Dictionary<string, string> invoiceData,
            List<Dictionary<string, object>> invoiceItems
        )
        {
            // Local helper for the boxed header cells: a small 8pt label stacked above a 10pt
            // value, with 2pt between them.
            PdfPCell CreateLabelValueCell(string label, string value)
            {
                PdfPCell cell = new PdfPCell
                {
                    Border = PdfPCell.BOX,
                    Padding = 5f
                };

                Paragraph labelPara = new Paragraph(label, labelFont)
                {
                    SpacingAfter = 2f
                };

                Paragraph valuePara = new Paragraph(value, valueFont);

                cell.AddElement(labelPara);
                cell.AddElement(valuePara);
                return cell;
            }

            using (MemoryStream ms = new MemoryStream())
            {
                // A4 page with 20pt left and right margins and 10pt top and bottom margins.
                Document document = new Document(PageSize.A4, 20f, 20f, 10f, 10f);
                // The writer binds the document to the memory stream. Nothing is readable until
                // document.Close flushes it at the end.
                PdfWriter writer = PdfWriter.GetInstance(document, ms);
                document.Open();

                // Used for every "C" format call, so amounts show the rupee symbol and Indian
                // digit grouping, e.g. 123456.5 becomes ₹1,23,456.50.
                CultureInfo IndianCulture = new CultureInfo("en-IN");

                // 1) Empty line for spacing
                Paragraph spacing = new Paragraph();
                // Defaults to IGST. It becomes true only for a party GSTIN starting with "09".
                bool gstOnly = false;
                // Budget of product-table rows kept blank-filled so the page layout stays fixed,
                // leaving room for the E. & O.E. row and the footer on the same page.
                // Tax rows and the discount row are taken out of this budget below.
                int totalItems = 15;

                // 2) Company info
                string cName = companyData["name"];
                // Address parts are joined as "address, city, state - pincode". Empty parts still
                // leave their separators.
                string cGstin = companyData["gstin"];
                string cAddress = companyData["address"] + ", " + companyData["city"] + ", "
                                  + companyData["state"] + " - " + companyData["pincode"];

                // 3) Invoice details
                string invoiceNo = invoiceData["invoice_no"];
                // Parsed with the current culture's date rules; an unparseable string throws
                // FormatException.
                DateTime invoiceDate = Convert.ToDateTime(invoiceData["invoice_date"]);

                // 4) Party info
                string pName = partyData["name"];
                string pGstin = partyData["gstin"];
                string pAddress = partyData["address"] + ", " + partyData["city"] + ", "
                                  + partyData["state"] + " - " + partyData["pincode"];

                string orderNo = invoiceData["order_no"];
                // Fixed text, not read from invoiceData.
                string termsOfPayment = "30 Days";

                // "TAX INVOICE" heading
                Paragraph invoiceHeading = new Paragraph("TAX INVOICE", smallBoldFont)
                {
                    Alignment = Element.ALIGN_CENTER
                };
                document.Add(invoiceHeading);

                // An empty paragraph whose only effect is its 5pt spacing before the next table.
                spacing.SpacingBefore = 5f;
                document.Add(spacing);

                // --- ADDRESS TABLE ---
                PdfPTable addressTable = new PdfPTable(3)
                {
                    WidthPercentage = 100f
                };
                // Relative widths of 3:1.5:1.5, so the address column takes half the table and
                // each label/value column a quarter.
                addressTable.SetWidths(new float[] { 3f, 1.5f, 1.5f });

                // Empty header row for alignment
                PdfPCell emptyCell = new PdfPCell(new Phrase(""));

                // Row 1
                PdfPCell senderDetails = new PdfPCell
                {
                    Border = PdfPCell.BOX,
                    Padding = 5f
                };
                senderDetails.AddElement(new Paragraph(cName, bigBoldFont));
                senderDetails.AddElement(new Paragraph(cAddress, regularFont));
                senderDetails.AddElement(new Paragraph("GSTIN: " + cGstin, regularFont));

                // Row 1 pairs the sender block with invoice number and date. Row 2 pairs the
                // receiver block with order number and terms.
                PdfPCell invoiceNoCell = CreateLabelValueCell("Invoice No.", invoiceNo);
                // Formatted as a two-digit day, full month name and four-digit year.
                PdfPCell invoiceDateCell = CreateLabelValueCell("Date", invoiceDate.ToString("dd MMMM yyyy"));

                addressTable.AddCell(senderDetails);
                addressTable.AddCell(invoiceNoCell);
                addressTable.AddCell(invoiceDateCell);

                // Row 2
                PdfPCell receiverDetails = new PdfPCell
                {
                    Border = PdfPCell.BOX,
                    Padding = 5f
                };
                receiverDetails.AddElement(new Paragraph(pName, bigBoldFont));
                receiverDetails.AddElement(new Paragraph(pAddress, regularFont));
                receiverDetails.AddElement(new Paragraph("GSTIN: " + pGstin, regularFont));

                PdfPCell orderNoCell = CreateLabelValueCell("Order No.", orderNo);
                PdfPCell termsCell = CreateLabelValueCell("Terms of Payment", termsOfPayment);

                addressTable.AddCell(receiverDetails);
                addressTable.AddCell(orderNoCell);
                addressTable.AddCell(termsCell);

                document.Add(addressTable);

                // --- PRODUCT TABLE ---
                PdfPTable productTable = new PdfPTable(9)
                {
                    WidthPercentage = 100f,
                    SpacingBefore = 10f,
                    SpacingAfter = 5f
                };
                // One relative width per column, matching the nine headers added next. Description
                // (4) is widest, Sl No. and per (1) narrowest.
                productTable.SetWidths(new float[] { 1f, 4f, 2f, 2f, 1f, 2f, 2f, 2f, 2.5f });

                // Header
                AddCellToHeader(productTable, "Sl No.", 7f);
                AddCellToHeader(productTable, "Desc.", 9f);
                AddCellToHeader(productTable, "HSN", 9f);
                AddCellToHeader(productTable, "Unit Price", 9f);
                AddCellToHeader(productTable, "per", 9f);
                AddCellToHeader(productTable, "Quantity", 9f);
                AddCellToHeader(productTable, "Disc %", 9f);
                AddCellToHeader(productTable, "GST %", 9f);
                AddCellToHeader(productTable, "Amount", 9f);

                // Calculate GST split
                Dictionary<string, decimal> gstGrouped = new Dictionary<string, decimal>();
                // Sums gst_amount per distinct gst_rate string. For example, items at rates 18, 18
                // and 12 give two groups, "18" and "12", each holding its total tax.
                foreach (var item1 in invoiceItems)
                {
                    string gstRate = item1["gst_rate"].ToString();
                    decimal gstAmount = Convert.ToDecimal(item1["gst_amount"]);
                    if (!gstGrouped.ContainsKey(gstRate))
                        gstGrouped[gstRate] = 0;
                    gstGrouped[gstRate] += gstAmount;
                }

                // CGST/SGST only if party GSTIN state code is 09, otherwise IGST
                if (!string.IsNullOrWhiteSpace(pGstin) && pGstin.Length >= 2)
                {
                    // A GSTIN that is empty or shorter than two characters skips this test,
                    // leaving gstOnly false, so such parties get IGST rows.
                    gstOnly = pGstin.StartsWith("09");
                }

                // Adjust number of empty rows
                if (gstGrouped.Count == 2 && gstOnly)
                {
                    // Each extra rate group adds two rows (CGST and SGST) when split. For example,
                    // 2 groups take the budget from 15 to 13.
                    int usage = ((gstGrouped.Count - 1) * 2);
                    totalItems -= usage;
                }
                else if (gstGrouped.Count == 2 && !gstOnly)
                {
                    // Under IGST each extra rate adds one row. For example, 2 groups take the
                    // budget from 15 to 14.
                    int usage = ((gstGrouped.Count - 1));
                    totalItems -= usage;
                }
                else if (gstGrouped.Count > 2)
                {
                    int usage = ((gstGrouped.Count - 1) * 2);
                    totalItems -= usage;
                }

                // Fill product rows
                int slNo = 1;
                // Counts emitted item rows, later subtracted from the budget to get the number of
                // blank rows.
                int linesUsed = 0;

                decimal subTotal = 0;
                decimal totalAmount = 0;
                decimal totalGstAmount = 0;
                decimal totalDiscount = 0;
                int total_qty = 0;
                // Item rows are emitted in list order and numbered from 1. Values come from the
                // item dictionaries; the only recomputed figures are the ex-GST unit price, line
                // amount and discount.
                foreach (Dictionary<string, object> item in invoiceItems)
                {
                    string productName = item["product_name"].ToString();
                    string hsnCode = item["hsn_code"]?.ToString() ?? "";
                    int quantity = Convert.ToInt32(item["quantity"]);
                    decimal unitPrice = Convert.ToDecimal(item["unit_price"]);
                    string per = "pcs";
                    // Convert.ToInt32 rounds a fractional rate to the nearest integer, with halves
                    // going to the even one, so 2.5 becomes 2. The table therefore shows
                    // whole-number rates.
                    int discountRate = Convert.ToInt32(item["discount_rate"]);
                    int gstRate = Convert.ToInt32(item["gst_rate"]);


                    // Calculate per unit excluding GST
                    decimal unitWithoutGst = GeneralFunctions.CalculateReverseGst(unitPrice, gstRate);
                    // This ex-GST line amount, before discount, feeds Sub Total and the Amount
                    // column.
                    decimal amountExGst = unitWithoutGst * quantity;

                    // Discount for the whole line
                    decimal discountPerUnit = 0;
                    if (discountRate > 0)
                    {
                        // Despite its name, discountPerUnit ends up holding the whole-line
                        // discount, because the per-unit discount is multiplied by quantity.
                        discountPerUnit = GeneralFunctions.CalculateDiscount(unitWithoutGst, discountRate) * quantity;
                    }

                    decimal amountBeforeGst = Convert.ToDecimal(item["amount_excl_gst"]);
                    // GST and line total are taken from the item as supplied, not recomputed. They
                    // drive the Total GST Amount row and the grand total.
                    decimal gstAmount = Convert.ToDecimal(item["gst_amount"]);
                    decimal totalAmt = Convert.ToDecimal(item["total_amount"]);

                    subTotal += amountExGst;
                    totalDiscount += discountPerUnit;
                    totalGstAmount += gstAmount;
                    totalAmount += totalAmt;
                    total_qty += quantity;

                    AddCellToBody(productTable, slNo.ToString(), PdfPCell.ALIGN_CENTER);
                    AddCellToBody(productTable, productName, PdfPCell.ALIGN_LEFT);
                    AddCellToBody(productTable, hsnCode, PdfPCell.ALIGN_CENTER);
                    AddCellToBody(productTable, unitWithoutGst.ToString("C", IndianCulture), PdfPCell.ALIGN_RIGHT);
                    AddCellToBody(productTable, per, PdfPCell.ALIGN_CENTER);
                    AddCellToBody(productTable, quantity.ToString(), PdfPCell.ALIGN_RIGHT);
                    AddCellToBody(productTable, discountRate.ToString() + "%", PdfPCell.ALIGN_CENTER);
                    AddCellToBody(productTable, gstRate.ToString() + "%", PdfPCell.ALIGN_CENTER);
                    AddCellToBody(productTable, amountExGst.ToString("C", IndianCulture), PdfPCell.ALIGN_RIGHT);

                    slNo++;
                    linesUsed++;
                }

                // Discount row
                // row spacing for discount
                if (totalDiscount > 0) { totalItems -= 1; }

                // Keeps the budget from going negative. When items outnumber the budget, emptyRows
                // is negative and the loop below adds nothing.
                if (totalItems < 0) totalItems = 0;
                // Example: a budget of 15, two split GST groups (13), a discount (12) and 4 items
                // leave 8 blank rows.
                int emptyRows = totalItems - linesUsed;
                for (int i = 0; i < emptyRows; i++)
                {
                    // Nine cells make one full row. Each has a 20pt minimum height, so blank rows
                    // have a fixed height.
                    for (int j = 0; j < 9; j++)
                    {
                        PdfPCell emptyCellForRow = new PdfPCell(new Phrase(" "))
                        {
                            MinimumHeight = 20f,
                            HorizontalAlignment = PdfPCell.ALIGN_CENTER,
                            VerticalAlignment = PdfPCell.ALIGN_MIDDLE,
                            Border = PdfPCell.BOX
                        };
                        emptyCell = emptyCellForRow;
                        productTable.AddCell(emptyCell);
                    }
                }

                // Subtotal
                PdfPCell subtotalLabelCell = new PdfPCell(new Phrase("Sub Total", regularFont))
                {
                    Colspan = 8,
                    HorizontalAlignment = Element.ALIGN_RIGHT,
                    Padding = 5f
                };
                // Each summary row is an 8-column label plus one value cell, filling all nine
                // columns.
                productTable.AddCell(subtotalLabelCell);

                PdfPCell subtotalCell = new PdfPCell(new Phrase(subTotal.ToString("C", IndianCulture), regularFont))
                {
                    HorizontalAlignment = Element.ALIGN_RIGHT,
                    Padding = 5f
                };
                productTable.AddCell(subtotalCell);

                if (totalDiscount > 0)
                {
                    PdfPCell discountLabelCell = new PdfPCell(new Phrase("Discount", regularFont))
                    {
                        Colspan = 8,
                        HorizontalAlignment = Element.ALIGN_RIGHT,
                        Padding = 5f
                    };
                    productTable.AddCell(discountLabelCell);

                    // Shown with a leading minus. The discount is listed here but not subtracted
                    // from any total computed in this method.
                    PdfPCell discountCell = new PdfPCell(new Phrase("-" + totalDiscount.ToString("C", IndianCulture), regularFont))
                    {
                        HorizontalAlignment = Element.ALIGN_RIGHT,
                        Padding = 5f
                    };
                    productTable.AddCell(discountCell);
                }

                // GST rows
                foreach (var entry in gstGrouped)
                {
                    decimal gstAmount = entry.Value;
                    string gstRate = entry.Key;

                    if (gstOnly)
                    {
                        // Split mode halves both tax and rate. For example, group "18" with ₹180
                        // becomes CGST @ 9% ₹90 and SGST @ 9% ₹90.
                        decimal cgstOrSgst = gstAmount / 2;
                        decimal rateInt = Convert.ToDecimal(gstRate) / 2;
                        PdfPCell cgstLabelCell = new PdfPCell(new Phrase($"CGST @ {rateInt}%", regularFont))
                        {
                            Colspan = 8,
                            HorizontalAlignment = Element.ALIGN_RIGHT,
                            Padding = 5f
                        };
                        productTable.AddCell(cgstLabelCell);

                        PdfPCell cgstCell = new PdfPCell(new Phrase(cgstOrSgst.ToString("C", IndianCulture), regularFont))
                        {
                            HorizontalAlignment = Element.ALIGN_RIGHT,
                            Padding = 5f
                        };
                        productTable.AddCell(cgstCell);

                        PdfPCell sgstLabelCell = new PdfPCell(new Phrase($"SGST @ {rateInt}%", regularFont))
                        {
                            Colspan = 8,
                            HorizontalAlignment = Element.ALIGN_RIGHT,
                            Padding = 5f
                        };
                        productTable.AddCell(sgstLabelCell);

                        PdfPCell sgstCell = new PdfPCell(new Phrase(cgstOrSgst.ToString("C", IndianCulture), regularFont))
                        {
                            HorizontalAlignment = Element.ALIGN_RIGHT,
                            Padding = 5f
                        };
                        productTable.AddCell(sgstCell);
                    }
                    else
                    {
                        // IGST shows the group's rate string and full tax amount unchanged.
                        PdfPCell igstLabelCell = new PdfPCell(new Phrase("IGST @ " + gstRate + "%", regularFont))
                        {
                            Colspan = 8,
                            HorizontalAlignment = Element.ALIGN_RIGHT,
                            Padding = 5f
                        };
                        productTable.AddCell(igstLabelCell);

                        PdfPCell igstCell = new PdfPCell(new Phrase(gstAmount.ToString("C", IndianCulture), regularFont))
                        {
                            HorizontalAlignment = Element.ALIGN_RIGHT,
                            Padding = 5f
                        };
                        productTable.AddCell(igstCell);
                    }
                }

                // Total GST Amount
                PdfPCell totalGstAmountLabelCell = new PdfPCell(new Phrase("Total GST Amount", regularFont))
                {
                    Colspan = 8,
                    HorizontalAlignment = Element.ALIGN_RIGHT,
                    Padding = 5f
                };
                productTable.AddCell(totalGstAmountLabelCell);

                PdfPCell totalGstAmountValueCell = new PdfPCell(new Phrase(totalGstAmount.ToString("C", IndianCulture), regularFont))
                {
                    HorizontalAlignment = Element.ALIGN_RIGHT,
                    Padding = 5f
                };
                productTable.AddCell(totalGstAmountValueCell);

                // Round off
                decimal roundedTotal = Math.Round(totalAmount);
                decimal roundOff = roundedTotal - totalAmount;

                PdfPCell roundOffLabelCell = new PdfPCell(new Phrase("Round Off", regularFont))
                {
                    Colspan = 8,
                    HorizontalAlignment = Element.ALIGN_RIGHT,
                    Padding = 5f
                };
                productTable.AddCell(roundOffLabelCell);

                PdfPCell roundOffCell = new PdfPCell(new Phrase(roundOff.ToString("C", IndianCulture), regularFont))
                {
                    HorizontalAlignment = Element.ALIGN_RIGHT,
                    Padding = 5f
                };
                productTable.AddCell(roundOffCell);


                // Summation row, cols[9]
                PdfPCell totalLabelCell = new PdfPCell(new Phrase("Total", regularBoldFont))
                {
                    Colspan = 5,
                    HorizontalAlignment = Element.ALIGN_RIGHT,
                    Padding = 5f
                };
                // Label (5 columns) plus quantity, two blank cells and amount make up the nine
                // columns.
                productTable.AddCell(totalLabelCell);
                AddCellToBody(productTable, total_qty.ToString(), PdfPCell.ALIGN_RIGHT);
                for (int i = 0; i < 2; i++)
                {
                    productTable.AddCell(new PdfPCell(new Phrase("")));
                }
                // Same value as roundedTotal, so the Total row, the words line and the QR amount
                // agree.
                AddCellToBody(productTable, Math.Round(totalAmount).ToString("C", IndianCulture), PdfPCell.ALIGN_RIGHT);

                // E. & O.E. row
                PdfPCell eOeCell = new PdfPCell(new Phrase("E. & O.E.", FontFactory.GetFont("Helvetica-Oblique", 8)))
                {
                    // Spans all nine columns without a border, so the note sits under the table at
                    // the right.
                    Border = PdfPCell.NO_BORDER,
                    Colspan = 9,
                    HorizontalAlignment = Element.ALIGN_RIGHT,
                    PaddingTop = 10f,
                    PaddingBottom = 5f
                };
                productTable.AddCell(eOeCell);
                document.Add(productTable);


                // Amount in words
                string amountInWords = $"INR {GeneralFunctions.ConvertAmountToWords(roundedTotal)}";

                Paragraph amountWordsHeading = new Paragraph("Amount Chargeable (in words): ", smallFont)
                {
                    SpacingBefore = 10f
                };
                Paragraph amountWordsValue = new Paragraph(amountInWords, regularBoldFont);

                document.Add(amountWordsHeading);
                document.Add(amountWordsValue);

                // --- Footer: QR code, Bank details ---
                PdfPTable qrBankTable = new PdfPTable(2)
                {
                    WidthPercentage = 100f,
                    SpacingBefore = 5f
                };
                // Same 1.5:2.5 split as the signature table below, so the footer columns line up.
                qrBankTable.SetWidths(new float[] { 1.5f, 2.5f });

                // Generate QR for payment
                iTextSharp.text.Image qrImage = iTextSharp.text.Image.GetInstance(QRCoder.PngByteQRCodeHelper.GetQRCode($"{companyData["upi_handle"]}&am={roundedTotal}", QRCoder.QRCodeGenerator.ECCLevel.L, 10));
                qrImage.ScaleAbsolute(75f, 75f);

                // --- Nested table inner cell
                var scannerLabelCell = new Phrase("Scan to Pay", smallFont);

                // A borderless one-column table stacks the image above the "Scan to Pay" caption
                // inside one boxed outer cell.
                PdfPTable qrTable = new PdfPTable(1) { WidthPercentage = 100 };
                qrTable.DefaultCell.Border = Rectangle.NO_BORDER;
                qrTable.SpacingBefore = 0f;
                qrTable.SpacingAfter = 0f;

                PdfPCell qrImageCell = new PdfPCell(qrImage)
                {
                    Border = PdfPCell.NO_BORDER,
                    Padding = 0f,
                    HorizontalAlignment = Element.ALIGN_CENTER,
                    VerticalAlignment = Element.ALIGN_BOTTOM
                };
                qrTable.AddCell(qrImageCell);

                PdfPCell qrTextCell = new PdfPCell(scannerLabelCell)
                {
                    Border = PdfPCell.NO_BORDER,
                    HorizontalAlignment = Element.ALIGN_CENTER,
                    VerticalAlignment = Element.ALIGN_TOP
                };
                qrTable.AddCell(qrTextCell);

                // Wrap the nested table in outer cell with borders
                PdfPCell qrContainerCell = new PdfPCell(qrTable)
                {
                    Border = PdfPCell.BOX,
                    HorizontalAlignment = Element.ALIGN_CENTER,
                    VerticalAlignment = Element.ALIGN_MIDDLE,
                    Rowspan = 5
                };

                // Bank details
                var accNameCell = CreateLabeledCell("A/c Holder Name: ", companyData["bank_acc_name"], smallFont, smallBoldFont);
                var accNoCell = CreateLabeledCell("Account No: ", companyData["bank_acc_no"], smallFont, smallBoldFont);
                var bankCell = CreateLabeledCell("Bank Name: ", companyData["bank_name"], smallFont, smallBoldFont);
                var branchCell = CreateLabeledCell("Bank Branch: ", companyData["branch"], smallFont, smallBoldFont);

                Phrase ifscPhrase = new Phrase();
                ifscPhrase.Add(new Chunk("IFSC Code: ", font: smallFont));
                // Null-conditional plus ?? turns a null IFSC or SWIFT value into empty text rather
                // than throwing.
                ifscPhrase.Add(new Chunk(companyData["ifsc_code"]?.ToString() ?? "", font: smallBoldFont));
                ifscPhrase.Add(new Chunk(" / Swift Code: ", font: smallFont));
                ifscPhrase.Add(new Chunk(companyData["swift_code"]?.ToString() ?? "", font: smallBoldFont));

                PdfPCell ifscCell = new PdfPCell(ifscPhrase)
                {
                    Border = PdfPCell.BOX,
                    Padding = 5f
                };

                qrBankTable.AddCell(qrContainerCell);
                qrBankTable.AddCell(accNameCell);
                qrBankTable.AddCell(accNoCell);
                qrBankTable.AddCell(bankCell);
                qrBankTable.AddCell(branchCell);
                qrBankTable.AddCell(ifscCell);

                document.Add(qrBankTable);

                // Bottom table: Declaration + Signatories
                PdfPTable signatureTable = new PdfPTable(2)
                {
                    WidthPercentage = 100f
                };
                signatureTable.SetWidths(new float[] { 1.5f, 2.5f });

                // Declaration cell
                PdfPCell declarationCell = new PdfPCell
                {
                    Border = PdfPCell.BOX,
                    Padding = 8f
                };
                declarationCell.AddElement(new Paragraph("Declaration:", smallBoldFont));
                declarationCell.AddElement(new Paragraph(
                    "We declare that this invoice shows the actual price of the goods described and that all particulars are true and correct.",
                    smallFont
                ));

                // Signature cell
                PdfPCell signatoryCell = new PdfPCell
                {
                    Border = PdfPCell.BOX,
                    Padding = 8f
                };
                Paragraph forCompany = new Paragraph("For " + cName, bigBoldFont)
                {
                    Alignment = Element.ALIGN_RIGHT
                };
                signatoryCell.AddElement(forCompany);

                // A blank line with 20pt leading leaves room for a signature between the company
                // name and the label.
                Paragraph spacing2 = new Paragraph(" ")
                {
                    Leading = 20f
                };
                signatoryCell.AddElement(spacing2);

                Paragraph signingLabel = new Paragraph("Authorized Signatory", FontFactory.GetFont(FontFactory.HELVETICA, 9, Font.ITALIC))
                {
                    Alignment = Element.ALIGN_RIGHT
                };
                signatoryCell.AddElement(signingLabel);

                signatureTable.AddCell(declarationCell);
                signatureTable.AddCell(signatoryCell);

                document.Add(signatureTable);

                // Footer: "This is a Computer Generated Invoice"
                Paragraph footer = new Paragraph("This is a Computer Generated Invoice",
                    FontFactory.GetFont(FontFactory.HELVETICA, 8, Font.ITALIC))
                {
                    Alignment = Element.ALIGN_CENTER,
                    SpacingBefore = 10f
                };
                document.Add(footer);

                // Close must come before ToArray, or the PDF would be incomplete. ToArray still
                // returns the bytes after the writer closes the stream.
                document.Close();
                return ms.ToArray();
            }
        }

        // Utility functions
        private static PdfPCell CreateLabeledCell(string label, object value, Font labelFont, Font valueFont)
        {
            Phrase phrase = new Phrase();
            phrase.Add(new Chunk(label, labelFont));
            phrase.Add(new Chunk(value?.ToString() ?? "", valueFont));

            return new PdfPCell(phrase)
            {
                Border = PdfPCell.BOX,
                Padding = 5f
            };
        }

        private static void AddCellToHeader(PdfPTable table, string text, float fontSize = 9f)
        {
            // White bold text on a dark gray background marks the header row.
            Font font = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, fontSize, BaseColor.White);
            PdfPCell cell = new PdfPCell(new Phrase(text, font))
            {
                BackgroundColor = BaseColor.DarkGray,
                HorizontalAlignment = Element.ALIGN_CENTER,
                Padding = 5f
            };
            table.AddCell(cell);
        }

        private static void AddCellToBody(PdfPTable table, string text, int alignment = Element.ALIGN_LEFT)
        {
            // Every body cell uses the 9pt regular font; only alignment varies per column.
            PdfPCell cell = new PdfPCell(new Phrase(text, regularFont))
            {
                HorizontalAlignment = alignment,
                Padding = 5f
            };
            table.AddCell(cell);
        }
    }
}
