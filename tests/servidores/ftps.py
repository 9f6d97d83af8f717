#!/usr/bin/python3
# Servidor FTPS com TLS explícito (pyftpdlib TLS_FTPHandler) para os testes da exportação: ftps.py [porta] [pasta].
# Gera ao iniciar um certificado autoassinado para 127.0.0.1 em <pasta>/../ftps-cert.pem (os testes confiam nele).
# Usuário exportacao, senha exportacao; exige TLS no controle e nos dados.
import os, sys
from OpenSSL import crypto
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import TLS_FTPHandler
from pyftpdlib.servers import FTPServer

porta = int(sys.argv[1]) if len(sys.argv) > 1 else 2990
pasta = sys.argv[2] if len(sys.argv) > 2 else "/tmp/taltarix-testes/ftps"
os.makedirs(pasta, exist_ok=True)
certificado = os.path.join(os.path.dirname(os.path.abspath(pasta)), "ftps-cert.pem")

chave = crypto.PKey()
chave.generate_key(crypto.TYPE_RSA, 2048)
cert = crypto.X509()
cert.set_version(2)
cert.get_subject().CN = "127.0.0.1"
cert.set_serial_number(int.from_bytes(os.urandom(8), "big"))
cert.gmtime_adj_notBefore(-60)
cert.gmtime_adj_notAfter(7 * 24 * 3600)
cert.set_issuer(cert.get_subject())
cert.set_pubkey(chave)
cert.add_extensions([crypto.X509Extension(b"subjectAltName", False, b"IP:127.0.0.1")])
cert.sign(chave, "sha256")
with open(certificado, "wb") as f:
    f.write(crypto.dump_certificate(crypto.FILETYPE_PEM, cert))
    f.write(crypto.dump_privatekey(crypto.FILETYPE_PEM, chave))

autorizador = DummyAuthorizer()
autorizador.add_user("exportacao", "exportacao", pasta, perm="elradfmw")
TLS_FTPHandler.authorizer = autorizador
TLS_FTPHandler.certfile = certificado
TLS_FTPHandler.tls_control_required = True
TLS_FTPHandler.tls_data_required = True
FTPServer(("127.0.0.1", porta), TLS_FTPHandler).serve_forever()
