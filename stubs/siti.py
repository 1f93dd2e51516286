#!/usr/bin/env python3
"""Stand-in for the web sites that the program reads (stubs/, not the real sites).

An HTTP proxy on 127.0.0.1: the program reaches it through http_proxy=http://127.0.0.1:PORT, so
no address in the program changes. For each request it renders, from the data files in
stubs/dati, the page that the program's parsers read: the channels' schedules (mymovies, rai4,
sportitalia, primocanale, retesole, comingsoon), the video site's search results, theme pages,
watch pages and thumbnails, and justin.tv channel pages. Any other address answers 404.
Pages are UTF-8.

    python3 stubs/siti.py [PORT]      (default: $SITI_PORT, else 8089)
"""
import datetime
import http.server
import os
import re
import struct
import sys
import urllib.parse
import zlib

DATI = os.path.join(os.path.dirname(os.path.abspath(__file__)), "dati")
GIORNI = ["lunedi", "martedi", "mercoledi", "giovedi", "venerdi", "sabato", "domenica"]
TEMI = {"sports": "17", "comedy": "23", "education": "27", "gaming": "20", "news": "25"}
PER_PAGINA = 5
PER_RICERCA = 25


def righe(nome):
    with open(os.path.join(DATI, nome), encoding="utf-8") as f:
        return [r.rstrip("\n") for r in f if r.strip() and not r.startswith("#")]


def palinsesti():
    """{chiave: (solo formato vecchio, [(ore, minuti, titolo)])}"""
    canali = {}
    for r in righe("palinsesti.txt"):
        if r.startswith("["):
            chiave, _, resto = r[1:].partition("]")
            programmi = []
            canali[chiave] = ("vecchio" in resto, programmi)
        else:
            programmi.append((int(r[0:2]), int(r[3:5]), r[6:]))
    return canali


def giornata(chiave, giorno):
    """The day's programmes from 06:00 to 06:00: each title with that day's episode."""
    vecchio, programmi = palinsesti()[chiave]
    puntata = giorno.timetuple().tm_yday
    return vecchio, [(o, m, "%s (puntata %d)" % (t, puntata)) for o, m, t in programmi]


def nel_giro_di_tre_giorni(giorno_settimana):
    """The date within three days of today that falls on that weekday (0 = Monday)."""
    oggi = datetime.date.today()
    for d in range(-3, 4):
        g = oggi + datetime.timedelta(days=d)
        if g.weekday() == giorno_settimana:
            return g


def mymovies(chiave, giorno, anche_nuovo):
    vecchio, programmi = giornata(chiave, giorno)
    _, domani = giornata(chiave, giorno + datetime.timedelta(days=1))
    pagina = ["<html><head><title>Guida TV</title></head><body>", '<table class="palinsesto">']
    # The old table closes each programme with the next one's start, so the next day's first
    # programme ends the list at 06:00.
    for o, m, t in programmi + domani[:1]:
        pagina.append('<tr><td style="width:5%%;">%02d,%02d</td><td><a class="linktabella" '
                      'style="font-size:100%%;" href="#"><b>%s</b></a></td></tr>' % (o, m, t))
    pagina.append("</table>")
    if anche_nuovo and not vecchio:
        pagina.append('<table style="width:100%" class="struttura"><tr><td>')
        for o, m, t in programmi:
            pagina.append('<div style="font-size:11px"><strong>Ore %02d,%02d</strong></div>'
                          '<h2 class="titolo"><a href="#">%s</a></h2>' % (o, m, t))
        pagina.append("</td></tr></table>")
    return "\n".join(pagina + ["</body></html>"])


def tabella_font(programmi):
    pagina = ['<html><body><table border="0" cellpadding="2">',
              '<tr><td><font face="Arial"><b>Ora</b></font></td><td><font face="Arial"><b>Programma</b></font></td></tr>']
    for o, m, t in programmi:
        pagina.append('<tr><td><font face="Arial">%02d.%02d</font></td><td><font face="Arial">%s</font></td></tr>' % (o, m, t))
    return "\n".join(pagina + ["</table></body></html>"])


def primocanale(programmi):
    return "<html><body>\n" + "\n".join(
        '<span style="background-color:#dedede;color:black;">%02d:%02d</span>%s<br />' % p for p in programmi) + "\n</body></html>"


def rai4(programmi):
    pagina = ['<html><body><table><tr><th>Ora programma</th><th>Titolo</th></tr>']
    for i, (o, m, t) in enumerate(programmi):
        classe = "orariopalinsestoalterno" if i % 2 else "orariopalinsesto"
        pagina.append('<tr><td class="%s">%02d:%02d</td><td><a href="#" title="%s">%s</a></td></tr>' % (classe, o, m, t, t))
    return "\n".join(pagina + ["</table></body></html>"])


def sportitalia(programmi):
    pagina = ["<html><body><table>"]
    for i, (o, m, t) in enumerate(programmi):
        fine = programmi[i + 1][:2] if i + 1 < len(programmi) else (6, 0)
        pagina.append("<tr><td class='G1'>%02d:%02d - %02d:%02d</td><td class='G2'>%s</td></tr>" % ((o, m) + fine + (t,)))
    return "\n".join(pagina + ["</table></body></html>"])


def video():
    return [r.split("|", 3) for r in righe("video.txt")]


def risultati(elenco, pagina, per_pagina=PER_PAGINA):
    """A results page: each video with its run time, link, title, thumbnail and duration (a
    search lists up to PER_RICERCA videos a page, other lists PER_PAGINA)."""
    html = ["<html><body><h1>Risultati</h1>"]
    for vid, _, durata, titolo in elenco[(pagina - 1) * per_pagina:pagina * per_pagina]:
        html.append('<div class="video-entry"><span id="video-run-time-%s">%s</span>' % (vid, durata))
        html.append('<a href="/watch?v=%s" title="%s"><img src="http://i.ytimg.com/vi/%s/default.png" alt="" /></a>' % (vid, titolo, vid))
        html.append('<span class="video-time" rel="nofollow">%s</span></div>' % durata)
    html.append('<div class="footer"><a href="/watch?feature=altri">Altri video</a></div></body></html>')
    return "\n".join(html)


def guarda(vid):
    """A watch page: the title, then the stream map (itag|address, comma separated, encoded)."""
    for v, _, _, titolo in video():
        if v == vid:
            mappa = ",".join("%s|http://lscache%d.stub.local/videoplayback?id=%s&itag=%s" % (itag, n, vid, itag)
                             for n, itag in enumerate(["5", "34", "35", "18"], 1))
            return ('<html><head><meta name="title" content="%s"><title>%s</title></head><body>\n'
                    '<embed src="/player.swf" flashvars="video_id=%s&amp;fmt_url_map=%s"></embed>\n</body></html>'
                    % (titolo, titolo, vid, urllib.parse.quote(mappa, safe="")))


def anteprima(vid):
    """A small PNG, its colour drawn from the video id."""
    colore = bytes(zlib.crc32(vid.encode()).to_bytes(4, "big")[:3])
    righe_png = b"".join(b"\x00" + colore * 32 for _ in range(24))

    def blocco(tipo, dati):
        return struct.pack(">I", len(dati)) + tipo + dati + struct.pack(">I", zlib.crc32(tipo + dati))
    return (b"\x89PNG\r\n\x1a\n" + blocco(b"IHDR", struct.pack(">IIBBBBB", 32, 24, 8, 2, 0, 0, 0))
            + blocco(b"IDAT", zlib.compress(righe_png)) + blocco(b"IEND", b""))


def justin(nome):
    for r in righe("justin.txt"):
        n, descrizione, chiavi, titolo = r.split("|")[:4]
        if n == nome:
            meta = ('<META NAME="description" CONTENT="%s">\n<META NAME="keywords" CONTENT="%s">\n'
                    '<meta property="og:title" content="%s">\n' % (descrizione, chiavi, titolo)) if descrizione else ""
            return "<html><head>\n%s<title>%s</title></head><body></body></html>" % (meta, nome)


def pagina(url):
    """The page for a URL, or None for an unknown address."""
    u = urllib.parse.urlsplit(url)
    host, percorso = u.hostname or "", re.sub("/+", "/", u.path)
    q = urllib.parse.parse_qs(u.query)
    oggi = datetime.date.today()
    numero = lambda k, d=1: int(q.get(k, [d])[0] or d)
    if host.endswith("mymovies.it"):
        m = re.fullmatch(r"/tv/([^/]+)/(ieri/|domani/)?", percorso)
        if not m or m.group(1) not in palinsesti():
            return None
        if "g" in q:
            g = q["g"][0]
            return mymovies(m.group(1), datetime.date(int(g[4:]), int(g[2:4]), int(g[:2])), False)
        spostamento = {"ieri/": -1, "domani/": 1}.get(m.group(2), 0)
        return mymovies(m.group(1), oggi + datetime.timedelta(days=spostamento), True)
    if host.endswith("primocanale.it") and percorso == "/palinsesto.php":
        return primocanale(giornata("primocanale", nel_giro_di_tre_giorni(numero("id") - 1))[1])
    if host.endswith("retesole.it"):
        m = re.fullmatch(r"/PALINSESTO_(ROMA|PERUGIA)/([a-z]+)_(Roma|Perugia)\.htm", percorso)
        if not m or m.group(2) not in GIORNI:
            return None
        chiave = "retesoleroma" if m.group(1) == "ROMA" else "retesole"
        return tabella_font(giornata(chiave, nel_giro_di_tre_giorni(GIORNI.index(m.group(2))))[1])
    if host.endswith("comingsoon.it") and percorso.startswith("/TV/Guida"):
        return tabella_font(giornata("comingsoon", oggi)[1])
    if host.endswith("rai4.rai.it") and percorso == "/Palinsesto/Giornaliero.aspx":
        g, mese, a = (int(x) for x in q["Day"][0].split("/"))
        return rai4(giornata("rai4", datetime.date(a, mese, g))[1])
    if host.endswith("sportitalia.com") and percorso == "/guidatv.aspx":
        return sportitalia(giornata("sportitalia", oggi)[1])
    if host == "i.ytimg.com":
        m = re.fullmatch(r"/vi/(\w+)/default\.png", percorso)
        return anteprima(m.group(1)) if m else None
    if host.endswith("youtube.com"):
        if percorso == "/watch":
            return guarda(q.get("v", [""])[0])
        if percorso == "/results":
            parole = q.get("search_query", [""])[0].lower().split()
            return risultati([v for v in video() if all(p in v[3].lower() for p in parole)], numero("page"), PER_RICERCA)
        if percorso in ("/charts", "/charts/videos_views"):
            return risultati(video(), numero("p"))
        tema = TEMI.get(percorso.strip("/")) if percorso != "/videos" else q.get("c", [None])[0]
        if tema:
            return risultati([v for v in video() if v[1] == tema], numero("p"))
        return None
    if host.endswith("justin.tv"):
        return justin(percorso.strip("/"))
    return None


class Proxy(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        url = self.path if "://" in self.path else "http://" + self.headers.get("Host", "") + self.path
        try:
            corpo = pagina(url)
        except (KeyError, ValueError, IndexError, TypeError):
            corpo = None
        if corpo is None:
            self.send_error(404)
            return
        if isinstance(corpo, str):
            corpo, tipo = corpo.encode("utf-8"), "text/html; charset=utf-8"
        else:
            tipo = "image/png"
        self.send_response(200)
        self.send_header("Content-Type", tipo)
        self.send_header("Content-Length", str(len(corpo)))
        self.end_headers()
        self.wfile.write(corpo)

    def log_message(self, formato, *argomenti):
        sys.stderr.write("siti: %s\n" % (formato % argomenti))


if __name__ == "__main__":
    porta = int(sys.argv[1] if len(sys.argv) > 1 else os.environ.get("SITI_PORT", "8089"))
    http.server.ThreadingHTTPServer(("127.0.0.1", porta), Proxy).serve_forever()
