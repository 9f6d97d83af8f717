#!/usr/bin/python3
# Servidor FTP simples (pyftpdlib) para os testes da exportação: ftp.py [porta] [pasta]; usuário exportacao, senha exportacao.
import os, sys
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

porta = int(sys.argv[1]) if len(sys.argv) > 1 else 2121
pasta = sys.argv[2] if len(sys.argv) > 2 else "/tmp/taltarix-testes/ftp"
os.makedirs(pasta, exist_ok=True)
autorizador = DummyAuthorizer()
autorizador.add_user("exportacao", "exportacao", pasta, perm="elradfmw")
FTPHandler.authorizer = autorizador
FTPServer(("127.0.0.1", porta), FTPHandler).serve_forever()
