#!/usr/bin/python3
# Servidor SMTP (aiosmtpd) para os testes da exportação: smtp.py [porta] [pasta]. Exige AUTH (LOGIN/PLAIN), sem TLS,
# com a senha igual ao usuário; grava cada mensagem recebida em <pasta>/<n>.eml.
import os, sys, time, itertools
from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult

porta = int(sys.argv[1]) if len(sys.argv) > 1 else 2525
pasta = sys.argv[2] if len(sys.argv) > 2 else "/tmp/taltarix-testes/emails"
os.makedirs(pasta, exist_ok=True)
contador = itertools.count(1)

def autenticar(server, session, envelope, mechanism, auth_data):
    return AuthResult(success=auth_data.login == auth_data.password)

class Gravador:
    async def handle_DATA(self, server, session, envelope):
        nome = os.path.join(pasta, "%d-%d.eml" % (int(time.time() * 1000), next(contador)))
        with open(nome + ".tmp", "wb") as f:
            f.write(envelope.original_content)
        os.rename(nome + ".tmp", nome)
        return "250 OK"

controlador = Controller(Gravador(), hostname="127.0.0.1", port=porta, authenticator=autenticar, auth_require_tls=False, auth_required=True)
controlador.start()
try:
    while True:
        time.sleep(3600)
finally:
    controlador.stop()
