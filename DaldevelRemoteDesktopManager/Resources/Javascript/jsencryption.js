/*
 * Decrypts the protected values of an HTML report. Each value sits in an element with a
 * data-encrypted attribute: base64 of salt (16 bytes), IV (16 bytes) and AES-256-CBC cipher text;
 * the key is PBKDF2-HMAC-SHA256 (10000 iterations) of the report password. Uses WebCrypto.
 */
var jsEncryptionIterations = 10000;

function jsBase64ToBytes(text) {
    if (typeof atob === 'function') {
        var binary = atob(text);
        var bytes = new Uint8Array(binary.length);
        for (var i = 0; i < binary.length; i++) {
            bytes[i] = binary.charCodeAt(i);
        }
        return bytes;
    }
    return new Uint8Array(Buffer.from(text, 'base64'));
}

function jsDecrypt(cipherText, password) {
    var subtle = globalThis.crypto.subtle;
    var data = jsBase64ToBytes(cipherText);
    if (data.length < 48) {
        return Promise.reject(new Error('%DecryptionErrorMaybeBadCipher%'));
    }
    var salt = data.slice(0, 16);
    var iv = data.slice(16, 32);
    var cipher = data.slice(32);
    return subtle.importKey('raw', new TextEncoder().encode(password), 'PBKDF2', false, ['deriveKey'])
        .then(function (baseKey) {
            return subtle.deriveKey({ name: 'PBKDF2', salt: salt, iterations: jsEncryptionIterations, hash: 'SHA-256' },
                baseKey, { name: 'AES-CBC', length: 256 }, false, ['decrypt']);
        })
        .then(function (key) {
            return subtle.decrypt({ name: 'AES-CBC', iv: iv }, key, cipher);
        })
        .then(function (plain) {
            return new TextDecoder().decode(plain);
        }, function () {
            throw new Error('%DecryptionErrorMaybeBadKey%');
        });
}

function jsDecryptPage(password) {
    var elements = document.querySelectorAll('[data-encrypted]');
    var work = [];
    elements.forEach(function (element) {
        work.push(jsDecrypt(element.getAttribute('data-encrypted'), password).then(function (text) {
            element.textContent = text;
        }));
    });
    return Promise.all(work);
}

if (typeof document !== 'undefined') {
    document.addEventListener('DOMContentLoaded', function () {
        if (document.querySelectorAll('[data-encrypted]').length === 0) {
            return;
        }
        var password = window.prompt('%PleaseEnterThePassword%', '');
        if (password === null) {
            return;
        }
        jsDecryptPage(password).catch(function () {
            window.alert('%InvalidDecryptionKey%');
        });
    });
}

if (typeof module !== 'undefined') {
    module.exports = { jsDecrypt: jsDecrypt };
}
