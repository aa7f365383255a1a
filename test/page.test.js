// Browser tests of the Surgery Reschedule List against the site that start.sh serves, on test/data.sql.
const { test, before, beforeEach, after } = require('node:test');
const assert = require('node:assert');
const { execSync } = require('node:child_process');
const { chromium } = require('playwright-core');

const url = 'http://127.0.0.1:8080/src/NSSurgeryRescheduleList.aspx';
const day = (offset) => new Date(Date.now() + offset * 864e5);
const dmy = (d) => [d.getDate(), d.getMonth() + 1, d.getFullYear()].map((n) => String(n).padStart(2, '0')).join('/');
let browser, page;

before(async () => {
  execSync('mariadb < test/data.sql', { cwd: `${__dirname}/..` });
  browser = await chromium.launch({
    executablePath: '/usr/bin/chromium',
    args: ['--no-sandbox', '--disable-gpu', '--disable-background-networking', '--disable-component-update', '--disable-sync', '--no-first-run'],
  });
});
beforeEach(async () => {
  page = await browser.newPage();
  page.setDefaultTimeout(15000);
  await page.goto(url);
});
after(() => browser.close());

async function pick(field, date) {
  await page.click(field);
  await page.selectOption('.ui-datepicker-year', String(date.getFullYear()));
  await page.selectOption('.ui-datepicker-month', String(date.getMonth()));
  await page.click(`#ui-datepicker-div a:text-is("${date.getDate()}")`);
}

async function show(ptNo, count) {
  await pick('#txtFrom', day(-1));
  await pick('#txtTo', day(-1));
  await page.fill('#txtptno', ptNo);
  await page.click('#btnShows');
  await page.waitForFunction((n) => document.querySelectorAll('tr.ClassMSurdetl').length === n, count);
  return page.$$eval('tr.ClassMSurdetl', (trs) => trs.map((tr) => [...tr.cells].slice(0, 7).map((td) => td.textContent.trim())));
}

test('the screen opens on today, with no day after today to pick', async () => {
  assert.strictEqual(await page.inputValue('#txtFrom'), dmy(day(0)));
  assert.strictEqual(await page.inputValue('#txtTo'), dmy(day(0)));
  await page.click('#txtTo');
  assert.strictEqual(await page.locator('#ui-datepicker-div a.ui-state-default').count(), day(0).getDate());
});

test('Show lists the reschedules made in the range, of one patient or of all', async () => {
  assert.deepStrictEqual(await show('P001', 1), [['1', 'P001', 'John Mathew', 'Male', '40', 'Dr. Anand', 'Theatre unavailable']]);
  assert.deepStrictEqual(await show('', 2), [
    ['1', 'P002', 'Mary Thomas', 'Female', '29', 'Dr. Susan', 'Patient unfit'],
    ['2', 'P001', 'John Mathew', 'Male', '40', 'Dr. Anand', 'Theatre unavailable'],
  ]);
});

test("the row icon shows that row's booking with its reschedules, oldest first", async () => {
  await show('', 2);
  await page.click('tr.ClassMSurdetl >> nth=1 >> img');
  const dialog = page.locator('.ui-dialog', { hasText: 'Schedule Details' });
  const text = await dialog.innerText();
  assert.match(text, new RegExp(`Appendectomy\\s+Dr. Anand\\s+${dmy(day(5))} 09:00`));
  assert.match(text, /Surgeon on leave[^]*Theatre unavailable/);
  assert.doesNotMatch(text, /Cholecystectomy|Patient unfit/);
});

test('Clear puts From and To back to today', async () => {
  await pick('#txtFrom', day(-1));
  await page.click('#btnClear');
  assert.strictEqual(await page.inputValue('#txtFrom'), dmy(day(0)));
  assert.strictEqual(await page.inputValue('#txtTo'), dmy(day(0)));
});

test('Close closes the window that the page was opened in', async () => {
  const [popup] = await Promise.all([page.waitForEvent('popup'), page.evaluate((u) => window.open(u), url)]);
  await popup.waitForLoadState();
  await Promise.all([popup.waitForEvent('close'), popup.click('#btnwindowClose')]);
});
