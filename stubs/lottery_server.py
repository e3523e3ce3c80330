#!/usr/bin/env python3
# 替身服务器（stand-in）：代替无法访问的彩票站点 API，只在本机 127.0.0.1 上提供
# src/net/LotteryApi.cs 发出的四个请求：登录、余额、期号信息、投注。
# 每 --period 秒一期，期号按 UTC+8 日期 yyyyMMdd-NNNN 编号，到时开出五个随机数字并结算投注。
import argparse
import hashlib
import json
import random
import secrets
import time
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlparse

UTC8 = 8 * 3600

parser = argparse.ArgumentParser(description='彩票站点 API 的替身服务器')
parser.add_argument('--port', type=int, default=8765)
parser.add_argument('--account', default='demo')
parser.add_argument('--password', default='123456')
parser.add_argument('--money', type=float, default=1000.0)
parser.add_argument('--period', type=int, default=60, help='每期秒数')
args = parser.parse_args()

balance = args.money
sessions = set()
draws = []          # [(期号, 开奖号码)]，新的在前
bets = {}           # 期号 -> [(位置, 号码列表, 倍数, 单价, 赔率)]
project_id = 0


def slot(t):
    """含时刻 t 的那一期：(期号, 开售时间, 开奖时间)，时间为 Unix 秒"""
    t8 = int(t) + UTC8
    day = t8 - t8 % 86400
    k = (t8 - day) // args.period
    start = day + k * args.period
    end = min(start + args.period, day + 86400)
    name = time.strftime('%Y%m%d', time.gmtime(day)) + '-%04d' % (k + 1)
    return name, start - UTC8, end - UTC8


def close_time(start, end):
    # 开奖前几秒停止销售
    return end - max(1, (end - start) // 10)


def draw(issue):
    global balance
    code = [str(random.randint(0, 9)) for _ in range(5)]
    draws.insert(0, (issue, ','.join(code)))
    for pos, codes, piece, price, odds in bets.pop(issue, []):
        if ''.join(code[p - 1] for p in pos) in codes:
            balance += piece * price * odds / 2


def advance():
    """开出所有已到时间的期"""
    global next_start
    while True:
        name, start, end = slot(next_start)
        if end > time.time():
            return
        draw(name)
        next_start = end


# 启动时先有五期历史开奖
next_start = slot(time.time())[1]
for _ in range(5):
    next_start = slot(next_start - 1)[1]
advance()


def money():
    return '%.3f' % balance


def cost(item):
    return item['nums'] * item['piece'] * item['price']


def add_order(form):
    global balance, project_id
    issue, start, end = slot(time.time())
    if form.get('lottery') != 'TXFFC':
        return {'code': 2, 'msg': '彩种错误'}
    if form.get('issue') != issue or time.time() >= close_time(start, end):
        return {'code': 3, 'msg': '%s期不在销售中' % form.get('issue')}
    items = json.loads(form.get('order', '[]'))
    amount = sum(cost(item) for item in items)
    if amount > balance + 1e-9:
        return {'code': 4, 'msg': '余额不足'}
    balance -= amount
    project_id += 1
    orders = []
    for i, item in enumerate(items):
        pos = [int(p) for p in item['position'].split(',')]
        codes = [c.replace(',', '') for c in item['code'].split('|')]
        bets.setdefault(issue, []).append((pos, codes, item['piece'], item['price'], item['odds']))
        orders.append({'index': i, 'success': True, 'code': 0, 'msg': '', 'nums': item['nums'],
                       'money': cost(item), 'count': item['nums'],
                       'orderItemId': '%d-%d' % (project_id, i)})
    return {'code': 0, 'msg': '', 'result': {'project_id': project_id,
                                              'money': {'avail': money(), 'block': '0.000'},
                                              'orders': orders}}


class Handler(BaseHTTPRequestHandler):
    def log_message(self, format, *args):
        pass

    def reply(self, packet, cookie=None):
        body = json.dumps(packet, ensure_ascii=False).encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', 'application/json; charset=utf-8')
        self.send_header('Content-Length', str(len(body)))
        if cookie:
            self.send_header('Set-Cookie', 'sid=%s; Path=/' % cookie)
        self.end_headers()
        self.wfile.write(body)

    def logged_in(self):
        for part in self.headers.get('Cookie', '').split(';'):
            key, _, value = part.strip().partition('=')
            if key == 'sid' and value in sessions:
                return True
        return False

    def handle_request(self, path, form):
        advance()
        if path == '/sso/login':
            hashed = hashlib.md5(args.password.encode('utf-8')).hexdigest()
            if form.get('cn') != args.account or form.get('password') != hashed:
                return self.reply({'code': 1, 'msg': '账号或密码错误'})
            sid = secrets.token_hex(16)
            sessions.add(sid)
            return self.reply({'code': 0, 'msg': '', 'user': {'cn': args.account}}, sid)
        if path == '/lottery/api/m/v1/lottery/issue_info_app':
            if form.get('lottery') != 'TXFFC':
                return self.reply({'code': 2, 'msg': '彩种错误'})
            issue, start, end = slot(time.time())
            return self.reply({'code': 0, 'msg': '', 'result': {
                'issue': issue,
                'nextApp': [{'issue': issue, 'sellStart': start, 'durationTime': close_time(start, end) - start}],
                'lastFive': [{'issue': i, 'code': c} for i, c in draws[:5]]}})
        if not self.logged_in():
            return self.reply({'code': 401, 'msg': '未登录'})
        if path == '/sso/u/getUserBalance':
            return self.reply({'code': 0, 'msg': '', 'result': {'id': 1, 'name': args.account,
                                                               'userMoney': {'avail': money()}}})
        if path == '/lottery/api/u/v1/lottery/add_order':
            return self.reply(add_order(form))
        self.send_error(404)

    def do_GET(self):
        url = urlparse(self.path)
        self.handle_request(url.path, {k: v[0] for k, v in parse_qs(url.query).items()})

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length', 0))).decode('utf-8')
        self.handle_request(urlparse(self.path).path, {k: v[0] for k, v in parse_qs(body).items()})


if __name__ == '__main__':
    HTTPServer(('127.0.0.1', args.port), Handler).serve_forever()
